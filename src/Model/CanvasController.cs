using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Threading;
using AiMap.Designer.Entity;
using DorbeZo.CSharp.Windows.Forms;

namespace DorbeZo.Tools.AlbeZa.Model {
	/// <summary>
	/// Runs the steps of CANVAS stages on this screen (stage-bitmap coordinates are screen coordinates):
	/// checks the screen under the step, then clicks and types through User32.
	/// </summary>
	public class CanvasController : IStepController
	{
		readonly AIModel map;

		public CanvasController(AIModel map)
		{
			this.map = map;
		}

		public void Perform(AIStage stage, CtrlAction step)
		{
			if (stage.Screen != null) {
				WaitForScreen(stage, step);
			}
			User32.SetCursorPos(step.ActionPoint.X, step.ActionPoint.Y);
			User32.mouse_event(User32.MOUSEEVENTF_LEFTDOWN, 0, 0, 0, UIntPtr.Zero);
			User32.mouse_event(User32.MOUSEEVENTF_LEFTUP, 0, 0, 0, UIntPtr.Zero);
			// The target takes a moment to give its control the focus: keys typed or a click made at
			// once would reach the control clicked before.
			Thread.Sleep(150);
			if (step.ActionName == "SendKeys") {
				Type(step.Value);
			}
		}

		/// <summary>
		/// Waits until the step's rectangle on the live screen matches the same rectangle of the stage
		/// screen by ImageSimilarityFactor (fraction of equal pixels), trying NumRetryStep times.
		/// </summary>
		void WaitForScreen(AIStage stage, CtrlAction step)
		{
			Rectangle area = Rectangle.Intersect(step.Bounds, new Rectangle(Point.Empty, stage.Screen.Size));
			if (area.IsEmpty) {
				return;
			}
			int[] expected = Pixels(stage.Screen, area);
			double similarity = 0;
			for (int attempt = 0; attempt < Math.Max(1, map.NumRetryStep); attempt++) {
				if (attempt > 0) {
					Thread.Sleep(300);
				}
				using (Bitmap live = new Bitmap(area.Width, area.Height)) {
					using (Graphics g = Graphics.FromImage(live)) {
						g.CopyFromScreen(area.Location, Point.Empty, area.Size);
					}
					int[] actual = Pixels(live, new Rectangle(Point.Empty, area.Size));
					int equal = 0;
					for (int i = 0; i < actual.Length; i++) {
						if (((actual[i] ^ expected[i]) & 0xFFFFFF) == 0) {
							equal++;
						}
					}
					similarity = (double)equal / actual.Length;
				}
				if (similarity >= map.ImageSimilarityFactor) {
					return;
				}
			}
			throw new InvalidOperationException(string.Format("Stage '{0}', step '{1}': the screen does not match the stage screen ({2:P0} similar, {3:P0} needed).",
				stage.Name, step.Name, similarity, map.ImageSimilarityFactor));
		}

		static int[] Pixels(Bitmap bitmap, Rectangle area)
		{
			int[] pixels = new int[area.Width * area.Height];
			BitmapData data = bitmap.LockBits(area, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
			try {
				for (int y = 0; y < area.Height; y++) {
					Marshal.Copy(data.Scan0 + y * data.Stride, pixels, y * area.Width, area.Width);
				}
			}
			finally {
				bitmap.UnlockBits(data);
			}
			return pixels;
		}

		static void Type(string text)
		{
			foreach (char c in text) {
				short scan = User32.VkKeyScan(c);
				if (scan == -1) {
					throw new ArgumentException("The character '" + c + "' cannot be typed on this keyboard.");
				}
				bool shift = (scan & 0x100) != 0;
				if (shift) {
					User32.keybd_event(User32.VK_SHIFT, 0, 0, UIntPtr.Zero);
				}
				User32.keybd_event((byte)scan, 0, 0, UIntPtr.Zero);
				User32.keybd_event((byte)scan, 0, User32.KEYEVENTF_KEYUP, UIntPtr.Zero);
				if (shift) {
					User32.keybd_event(User32.VK_SHIFT, 0, User32.KEYEVENTF_KEYUP, UIntPtr.Zero);
				}
			}
		}
	}
}
