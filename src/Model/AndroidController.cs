using System;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using AiMap.Designer.Entity;

namespace DorbeZo.Tools.AlbeZa.Model {
	/// <summary>
	/// Runs the steps of ANDROID stages on the device through adb: `shell input tap X Y` at the action
	/// point scaled from the stage bitmap back to the device size (ScreenSize), then `shell input text`.
	/// </summary>
	public class AndroidController : IStepController
	{
		/// <summary>
		/// The adb program: the AdbPath setting, "adb" when missing.
		/// </summary>
		public static string AdbPath { get; set; } = ConfigurationManager.AppSettings["AdbPath"] ?? "adb";

		public void Perform(AIStage stage, CtrlAction step)
		{
			Size bitmap = stage.Screen?.Size ?? stage.ScreenSize;
			Point point = step.ActionPoint;
			Adb(string.Format("shell input tap {0} {1}", point.X * stage.ScreenSize.Width / bitmap.Width, point.Y * stage.ScreenSize.Height / bitmap.Height));
			if (step.ActionName == "SendKeys" || step.ComplementaryDomActionName == "SendKeys") {
				// adb input text takes %s for a space.
				Adb("shell input text " + step.Value.Replace(" ", "%s"));
			}
		}

		static void Adb(string arguments)
		{
			using (Process adb = Process.Start(new ProcessStartInfo(AdbPath, arguments) { UseShellExecute = false })) {
				adb.WaitForExit();
				if (adb.ExitCode != 0) {
					throw new InvalidOperationException(string.Format("{0} {1} failed with exit code {2}.", AdbPath, arguments, adb.ExitCode));
				}
			}
		}
	}
}
