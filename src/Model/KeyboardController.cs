using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using DorbeZo.CSharp.Windows.Forms;

namespace DorbeZo.Tools.AlbeZa.Model {
	/// <summary>
	/// Watches one armed key (the mapping/pause key, Print Screen by default). A background thread polls
	/// the key state every millisecond or so and counts each press, so quick presses are not missed.
	/// </summary>
	public class KeyboardController
	{
		/// <summary>
		/// One entry per press not answered yet: whether Shift was held.
		/// </summary>
		readonly Queue<bool> presses = new Queue<bool>();

		volatile byte armedKey = (byte)Keys.Snapshot;

		Thread poller;

		/// <summary>
		/// Arms the key with this virtual-key code and forgets earlier presses.
		/// </summary>
		public void KeyPauseInit(byte virtualKey)
		{
			lock (presses) {
				armedKey = virtualKey;
				presses.Clear();
			}
			StartPolling();
		}

		/// <summary>
		/// False once for each press of the armed key since the last call (showRuler tells whether
		/// Shift was held); true when there is no such press.
		/// </summary>
		public bool KeyPauseCheckIfContinue(ref bool showRuler)
		{
			StartPolling();
			lock (presses) {
				if (presses.Count == 0) {
					return true;
				}
				showRuler = presses.Dequeue();
				return false;
			}
		}

		void StartPolling()
		{
			lock (presses) {
				if (poller == null) {
					poller = new Thread(Poll) { IsBackground = true, Name = "KeyboardController" };
					poller.Start();
				}
			}
		}

		void Poll()
		{
			bool wasDown = false;
			while (true) {
				bool down = (User32.GetAsyncKeyState(armedKey) & 0x8000) != 0;
				if (down && !wasDown) {
					bool shift = (User32.GetAsyncKeyState(User32.VK_SHIFT) & 0x8000) != 0;
					lock (presses) {
						presses.Enqueue(shift);
					}
				}
				wasDown = down;
				Thread.Sleep(1);
			}
		}
	}
}
