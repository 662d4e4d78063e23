using System;
using System.Windows.Forms;

namespace DorbeZo.CSharp.Windows.Forms {
	public static class WindowController
	{
		public const int SW_MAXIMIZE = 3;

		/// <summary>
		/// Shows the form whose handle this is; 3 maximises it. Done through the Form, not user32.
		/// </summary>
		public static void ShowWindow(IntPtr handle, int command)
		{
			Form form = Control.FromHandle(handle) as Form;
			if (form == null) {
				return;
			}
			if (command == SW_MAXIMIZE) {
				form.WindowState = FormWindowState.Maximized;
			}
			form.Show();
		}
	}
}
