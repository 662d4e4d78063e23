using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Threading;
using AiMap.Gateway;

namespace AiMap.DorbeZo.Core.Android {
	/// <summary>
	/// Device manager backed by the Node.js remote-control program in the RemoteControlFolder setting.
	/// </summary>
	public class AndroidDevice : IAndroidDevice
	{
		readonly string folder;

		public AndroidDevice() : this(ConfigurationManager.AppSettings["RemoteControlFolder"] ?? "../../../../stubs/remote-control")
		{
		}

		/// <param name="folder">Remote-control folder, absolute or relative to the exe folder.</param>
		public AndroidDevice(string folder)
		{
			this.folder = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder));
		}

		/// <summary>
		/// Runs npm install in the remote-control folder; throws when it fails.
		/// </summary>
		public void Install()
		{
			Console.WriteLine($"Installing the remote control: npm install in {folder}");
			string npm = Environment.OSVersion.Platform == PlatformID.Win32NT ? "npm.cmd" : "npm";
			using (Process process = Process.Start(new ProcessStartInfo(npm, "install") { WorkingDirectory = folder, UseShellExecute = false })) {
				process.WaitForExit();
				if (process.ExitCode != 0) {
					throw new InvalidOperationException($"npm install failed in {folder} (exit code {process.ExitCode})");
				}
			}
			Console.WriteLine("Remote control installed.");
		}

		/// <summary>
		/// Starts node server.js in the remote-control folder on the port of RemoteControlUrl,
		/// unless that URL already answers, and waits until it answers.
		/// </summary>
		public void RunNodeJS()
		{
			if (RemoteControlClient.Answers()) {
				Console.WriteLine($"Remote control already up at {RemoteControlClient.Url}");
				return;
			}
			string port = new Uri(RemoteControlClient.Url).Port.ToString();
			Process.Start(new ProcessStartInfo("node", "server.js " + port) { WorkingDirectory = folder, UseShellExecute = false }).Dispose();
			for (int i = 0; i < 50 && !RemoteControlClient.Answers(); i++) {
				Thread.Sleep(100);
			}
			if (!RemoteControlClient.Answers()) {
				throw new TimeoutException($"The remote control does not answer at {RemoteControlClient.Url}");
			}
			Console.WriteLine($"Remote control up at {RemoteControlClient.Url}");
		}

		/// <summary>
		/// Asks the remote control for its devices window.
		/// </summary>
		public void WindowDevices()
		{
			RemoteControlClient.Post("devices", new Dictionary<string, string>());
		}

		/// <summary>
		/// Sends a map payload (or a request without one) to the remote control under an invocation name.
		/// </summary>
		public void WindowLogin(string payload, string invocation, string mapName)
		{
			RemoteControlClient.Post("login", new Dictionary<string, string>() {
				{ "invocation", invocation }, { "mapName", mapName }, { "payload", payload }
			});
		}
	}
}
