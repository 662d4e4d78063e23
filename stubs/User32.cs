// STAND-IN: replaces the Windows input API of user32.dll (SetCursorPos, mouse_event, keybd_event,
// GetAsyncKeyState, VkKeyScan), which does not exist under Mono on Linux. Here the same members act on
// the X server ($DISPLAY): XTest (libXtst.so.6) moves the cursor, presses buttons and keys, XQueryKeymap
// (libX11.so.6) reads key state, and Windows virtual-key codes are mapped to X keysyms (US layout).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace DorbeZo.CSharp.Windows.Forms {
	public static class User32
	{
		public const uint MOUSEEVENTF_LEFTDOWN = 0x0002;

		public const uint MOUSEEVENTF_LEFTUP = 0x0004;

		public const uint KEYEVENTF_KEYUP = 0x0002;

		public const byte VK_SHIFT = 0x10;

		// Virtual keys of the US punctuation keys, with the character each types plain and shifted.
		const string OemKeys = "\u00C0\u00BD\u00BB\u00DB\u00DD\u00DC\u00BA\u00DE\u00BC\u00BE\u00BF";

		const string OemPlain = "`-=[]\\;',./";

		const string OemShifted = "~_+{}|:\"<>?";

		const string DigitsShifted = ")!@#$%^&*(";

		// Virtual keys with no character: Back, Tab, Return, Shift, LShift, RShift, Control, Menu (Alt),
		// Pause, Escape, Snapshot (Print), Scroll.
		static readonly Dictionary<int, int> Specials = new Dictionary<int, int>() {
			{ 0x08, 0xFF08 }, { 0x09, 0xFF09 }, { 0x0D, 0xFF0D }, { 0x10, 0xFFE1 }, { 0xA0, 0xFFE1 }, { 0xA1, 0xFFE2 },
			{ 0x11, 0xFFE3 }, { 0x12, 0xFFE9 }, { 0x13, 0xFF13 }, { 0x1B, 0xFF1B }, { 0x2C, 0xFF61 }, { 0x91, 0xFF14 }
		};

		static readonly object sync = new object();

		static IntPtr display;

		[DllImport("libX11.so.6")]
		static extern IntPtr XOpenDisplay(IntPtr name);

		[DllImport("libX11.so.6")]
		static extern int XSync(IntPtr display, int discard);

		[DllImport("libX11.so.6")]
		static extern byte XKeysymToKeycode(IntPtr display, UIntPtr keysym);

		[DllImport("libX11.so.6")]
		static extern int XQueryKeymap(IntPtr display, byte[] keys);

		[DllImport("libXtst.so.6")]
		static extern int XTestFakeMotionEvent(IntPtr display, int screen, int x, int y, UIntPtr delay);

		[DllImport("libXtst.so.6")]
		static extern int XTestFakeButtonEvent(IntPtr display, uint button, int isPress, UIntPtr delay);

		[DllImport("libXtst.so.6")]
		static extern int XTestFakeKeyEvent(IntPtr display, uint keycode, int isPress, UIntPtr delay);

		public static bool SetCursorPos(int x, int y)
		{
			lock (sync) {
				XTestFakeMotionEvent(Display(), -1, x, y, UIntPtr.Zero);
				XSync(display, 0);
			}
			return true;
		}

		/// <summary>
		/// Presses or releases the left button (MOUSEEVENTF_LEFTDOWN / MOUSEEVENTF_LEFTUP) where the cursor is.
		/// </summary>
		public static void mouse_event(uint dwFlags, int dx, int dy, uint dwData, UIntPtr dwExtraInfo)
		{
			lock (sync) {
				if ((dwFlags & MOUSEEVENTF_LEFTDOWN) != 0) {
					XTestFakeButtonEvent(Display(), 1, 1, UIntPtr.Zero);
				}
				if ((dwFlags & MOUSEEVENTF_LEFTUP) != 0) {
					XTestFakeButtonEvent(Display(), 1, 0, UIntPtr.Zero);
				}
				XSync(Display(), 0);
			}
		}

		/// <summary>
		/// Presses (or with KEYEVENTF_KEYUP releases) the key of a virtual-key code.
		/// </summary>
		public static void keybd_event(byte bVk, byte bScan, uint dwFlags, UIntPtr dwExtraInfo)
		{
			lock (sync) {
				byte keycode = KeyCode(bVk);
				if (keycode != 0) {
					XTestFakeKeyEvent(display, keycode, (dwFlags & KEYEVENTF_KEYUP) == 0 ? 1 : 0, UIntPtr.Zero);
					XSync(display, 0);
				}
			}
		}

		/// <summary>
		/// 0x8000 while the key of the virtual-key code is down, else 0.
		/// </summary>
		public static short GetAsyncKeyState(int vKey)
		{
			if (vKey == VK_SHIFT) {
				return (short)(GetAsyncKeyState(0xA0) | GetAsyncKeyState(0xA1));
			}
			byte[] keys = new byte[32];
			byte keycode;
			lock (sync) {
				XQueryKeymap(Display(), keys);
				keycode = KeyCode(vKey);
			}
			bool down = keycode != 0 && (keys[keycode >> 3] & (1 << (keycode & 7))) != 0;
			return down ? unchecked((short)0x8000) : (short)0;
		}

		/// <summary>
		/// Virtual-key code of a character in the low byte, 0x100 when Shift is needed; -1 when the
		/// character has no key.
		/// </summary>
		public static short VkKeyScan(char ch)
		{
			int oem = OemPlain.IndexOf(ch), shifted = OemShifted.IndexOf(ch), digit = DigitsShifted.IndexOf(ch);
			if (ch >= 'a' && ch <= 'z') return (short)(ch - 0x20);
			if (ch >= 'A' && ch <= 'Z') return (short)(ch | 0x100);
			if (ch >= '0' && ch <= '9' || ch == ' ') return (short)ch;
			if (digit >= 0) return (short)(('0' + digit) | 0x100);
			if (oem >= 0) return (short)OemKeys[oem];
			if (shifted >= 0) return (short)(OemKeys[shifted] | 0x100);
			if (ch == '\n') return 0x0D;
			if (ch == '\t') return 0x09;
			return -1;
		}

		static IntPtr Display()
		{
			if (display == IntPtr.Zero) {
				display = XOpenDisplay(IntPtr.Zero);
				if (display == IntPtr.Zero) {
					throw new InvalidOperationException("Cannot open the X display (DISPLAY=" + Environment.GetEnvironmentVariable("DISPLAY") + ").");
				}
			}
			return display;
		}

		/// <summary>
		/// X keycode of a virtual-key code (0 when the key is unknown); call inside the lock.
		/// </summary>
		static byte KeyCode(int vk)
		{
			int keysym, oem = OemKeys.IndexOf((char)vk);
			if (vk >= 'A' && vk <= 'Z') keysym = vk + 0x20;
			else if (vk >= '0' && vk <= '9' || vk == ' ') keysym = vk;
			else if (vk >= 0x70 && vk <= 0x87) keysym = 0xFFBE + vk - 0x70;
			else if (oem >= 0) keysym = OemPlain[oem];
			else Specials.TryGetValue(vk, out keysym);
			return keysym == 0 ? (byte)0 : XKeysymToKeycode(Display(), (UIntPtr)(uint)keysym);
		}
	}
}
