/*
 * Starts the designer. It checks the licence, builds the main form from the command line, gives
 * the form an Android device manager and a background service thread, then runs the message loop.
 * The licence is read from a file first, and the user is asked for a token only when that check
 * fails.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using AiMap.DorbeZo.Core.Android;
using DorbeZo.Tools.AlbeZa.App.Licence;

namespace DorbeZo.Tools.AlbeZa.App {
	static class Program
	{
		const string LicenceFile = "license.albeza";

		/// <summary>
		/// Starts the designer behind the licence check: AlbeZa.exe [MAP [--run]].
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			if (!CheckLicence()) {
				MessageBox.Show("The licence is not valid for this machine.", "Licence", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}

			FrmDesigner designer;
			if (args.Length == 0) {
				designer = new FrmDesigner();
			}
			else {
				// args[0] is the map to open. The map is run only when the second argument is
				// exactly "--run"; any further arguments are ignored.
				designer = new FrmDesigner(args[0], args.Length > 1 && args[1] == "--run");
			}

			// Set before the service thread starts and before the form runs, so both see the
			// device manager.
			designer.DeviceManager = new AndroidDevice();
			// A background thread does not keep the process alive, so closing the form ends the
			// program even while the service is running.
			new Thread(designer.runBackgroundService) { IsBackground = true }.Start();
			Application.Run(designer);
		}

		static bool CheckLicence()
		{
			LicenceHandler handler = new LicenceHandler();
			// LicenceFile is a relative path, so it is looked up in the current working directory.
			if (File.Exists(LicenceFile) && handler.Validate(File.ReadAllText(LicenceFile))) {
				return true;
			}

			string token = AskToken();
			if (string.IsNullOrEmpty(token) || !handler.Validate(token)) {
				return false;
			}
			handler.FileGenerator(token);
			return true;
		}

		static string AskToken()
		{
			using (Form dialog = new Form()) {
				TextBox tokenBox = new TextBox() { Left = 10, Top = 30, Width = 360 };
				Button ok = new Button() { Text = "OK", Left = 214, Top = 60, DialogResult = DialogResult.OK };
				Button cancel = new Button() { Text = "Cancel", Left = 295, Top = 60, DialogResult = DialogResult.Cancel };
				dialog.Text = "Licence";
				dialog.ClientSize = new System.Drawing.Size(380, 95);
				dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
				dialog.StartPosition = FormStartPosition.CenterScreen;
				dialog.Controls.Add(new Label() { Text = "Licence token:", Left = 10, Top = 10, AutoSize = true });
				dialog.Controls.AddRange(new Control[] { tokenBox, ok, cancel });
				dialog.AcceptButton = ok;
				dialog.CancelButton = cancel;
				// Returns the trimmed text on OK and null on cancel or close; CheckLicence refuses
				// an empty token.
				return dialog.ShowDialog() == DialogResult.OK ? tokenBox.Text.Trim() : null;
			}
		}
	}
}
