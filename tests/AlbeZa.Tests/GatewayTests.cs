/*
 * Tests for the designer's calls to the remote control service. StartRemoteControl launches a node
 * server from the stubs folder on a free port and points the static RemoteControlClient.Url at it.
 * The server's stdout lines are collected into log, and Logged polls that list to confirm which
 * HTTP requests arrived. Some tests also read the files the server writes under its received
 * folder. Dispose restores the static URL and kills the server, so tests do not leak state into
 * each other.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using AiMap.DorbeZo.Core.Android;
using AiMap.DorbeZo.UI.Designer;
using AiMap.Gateway;
using DorbeZo.Tools.AlbeZa.Model;
using Xunit;

namespace AlbeZa.Tests {
	public class GatewayTests : IDisposable
	{
		/// <summary>
		/// Five levels up from the test output folder, then into stubs/remote-control. The node
		/// server's script and its received folder both live here.
		/// </summary>
		static readonly string Folder = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/remote-control"));

		/// <summary>
		/// RemoteControlClient.Url is static, so the value from before the test is kept here and
		/// restored in Dispose.
		/// </summary>
		readonly string oldUrl = RemoteControlClient.Url;
		/// <summary>
		/// Filled from the process output thread and read from the test thread, so every access
		/// locks on the list.
		/// </summary>
		readonly List<string> log = new List<string>();
		readonly DesignerHarness designer = new DesignerHarness();
		Process node;

		/// <summary>
		/// Starts the node stand-in on a free port, points the client at it and gives the designer a device manager.
		/// </summary>
		void StartRemoteControl()
		{
			// Binding to port 0 lets the OS pick a free port. The listener is stopped at once so
			// node can bind that number.
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			node = new Process() { StartInfo = new ProcessStartInfo("node", "server.js " + port) { WorkingDirectory = Folder, UseShellExecute = false, RedirectStandardOutput = true } };
			node.OutputDataReceived += (s, e) => { lock (log) log.Add(e.Data); };
			node.Start();
			node.BeginOutputReadLine();
			RemoteControlClient.Url = $"http://127.0.0.1:{port}/";
			// Waits up to 50 × 100 ms = 5 s for the server to answer before going on.
			for (int i = 0; i < 50 && !RemoteControlClient.Answers(); i++) Thread.Sleep(100);
			designer.Form.DeviceManager = new AndroidDevice(Folder);
		}

		bool Logged(string text)
		{
			for (int i = 0; i < 20; i++) {
				// Output lines can be null when the stream ends. Each call waits up to 20 × 100 ms
				// = 2 s, so an Assert.False on Logged always takes the full 2 s.
				lock (log) if (log.Any(line => line != null && line.Contains(text))) return true;
				Thread.Sleep(100);
			}
			return false;
		}

		AIStage AddStage(StageType type)
		{
			AIStage stage = new AIStage() { Name = type.ToString(), Type = type, ParentMap = designer.Model };
			designer.Model.Stages.Add(stage);
			// Setting CurrentStage makes the new stage the one that menu actions such as OCR work
			// on.
			designer.Model.CurrentStage = stage;
			return stage;
		}

		static string CaptureConsole(Action action)
		{
			TextWriter old = Console.Out;
			StringWriter output = new StringWriter();
			Console.SetOut(output);
			try {
				action();
			}
			finally {
				// The finally restores Console.Out even when the action throws, so later tests
				// write to the real console.
				Console.SetOut(old);
			}
			return output.ToString();
		}

		[Fact]
		public void ShowDevicesOpensTheRemoteDevicesWindow()
		{
			StartRemoteControl();
			designer.Click("howDevice_Click");
			Assert.True(Logged("POST /devices"));
			Assert.True(Logged("POST /window {\"window\":\"RemoteDevices\"}"));
		}

		[Fact]
		public void DownloadOptionLogsIntoTheRemoteControl()
		{
			StartRemoteControl();
			designer.Click("DownloadTestCaseSocketServices");
			Assert.True(Logged("POST /login {\"invocation\":\"DESIGNER_DOWNLOAD_OPTION\""));
		}

		[Fact]
		public void WrapperOfAnUnsavedMapAsksToLoadTheRobot()
		{
			StartRemoteControl();
			AddStage(StageType.ANDROID);
			designer.Click("exportMapToSocketServer_Click");
			// A map that was never saved has no file to send, so the only result is this message
			// and no login request.
			Assert.Equal(new[] { "Load robot before try to send!" }, designer.Messages.Texts);
			Assert.False(Logged("POST /login"));
		}

		[Fact]
		public void WrapperOfASavedAndroidMapSendsItsPayload()
		{
			StartRemoteControl();
			AddStage(StageType.ANDROID);
			string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".aimap");
			// The map is saved and then reloaded through the designer, so the wrapper export has a
			// saved map file to send.
			designer.Model.SaveModel(path, "aimap");
			designer.Call("LoadModel");
			designer.Click("exportMapToSocketServer_Click");
			// The temporary map file is deleted before the asserts, so it is removed even when an
			// assert fails.
			File.Delete(path);
			Assert.True(Logged("POST /login {\"invocation\":\"DESIGNER_TO_ANDROID_INVOCATION\""));
			Assert.True(Logged("POST /window {\"window\":\"RemoteWrapper\"}"));
			// Takes the most recent login file, since earlier runs may have left others in the
			// folder.
			FileInfo login = new DirectoryInfo(Path.Combine(Folder, "received")).GetFiles("*-login.json").OrderBy(f => f.LastWriteTime).Last();
			// The login body the server saved must contain the same map string that Utils produces
			// for this form and model.
			Assert.Contains(Utils.GetOffuscatedMapString(designer.Form, designer.Model), File.ReadAllText(login.FullName));
			login.Delete();
		}

		[Fact]
		public void OcrSavesTheStageImageInTheRemoteControl()
		{
			StartRemoteControl();
			// An odd 31 × 17 size makes it easy to check that the saved PNG is this exact image.
			AddStage(StageType.CANVAS).Screen = new Bitmap(31, 17);
			designer.Click("MeuOCR_Click");
			Assert.True(Logged("POST /ocr"));
			FileInfo saved = new DirectoryInfo(Path.Combine(Folder, "received")).GetFiles("*-ocr.png").OrderBy(f => f.LastWriteTime).Last();
			using (Bitmap image = new Bitmap(saved.FullName)) {
				Assert.Equal(new Size(31, 17), image.Size);
			}
			saved.Delete();
		}

		[Fact]
		public void GreenCloudMenuOpensTheAgentsPage()
		{
			StartRemoteControl();
			designer.Click("OcrToolStripMenuItem_Click");
			Assert.True(Logged("POST /open {\"url\":\"http://agents.localhost:39005/\"}"));
		}

		[Fact]
		public void RunShowsTheRemoteDevicesOnlyForAnAndroidMap()
		{
			StartRemoteControl();
			AddStage(StageType.CANVAS);
			designer.Call("RunMap");
			// A map with only a CANVAS stage must not open the devices window. Adding an ANDROID
			// stage makes the second run open it.
			Assert.False(Logged("RemoteDevices"));
			AddStage(StageType.ANDROID);
			designer.Call("RunMap");
			Assert.True(Logged("POST /window {\"window\":\"RemoteDevices\"}"));
		}

		[Fact]
		public void AndroidRunGoesOnWhenTheRemoteControlDoesNotAnswer()
		{
			// Nothing answers at this address, so the client cannot reach a server.
			RemoteControlClient.Url = "http://127.0.0.1:9/";
			AddStage(StageType.ANDROID);
			string output = CaptureConsole(() => Utils.ShowAndroidRemoteControl(designer.Model));
			Assert.Contains("The remote control does not answer, the run goes on without it", output);
		}

		/// <summary>
		/// Xvfb has no window manager, so Mono reads the maximised state back as Normal: the test sees the
		/// hidden form shown again through WindowController.
		/// </summary>
		[Fact]
		public void ShowErrorFromABackgroundThreadShowsTheFormAndTheMessage()
		{
			Assert.False(designer.Form.Visible);
			// ShowError is called off the UI thread. The loop keeps pumping window messages so
			// that work sent to the UI thread can run before the asserts.
			Thread thread = new Thread(() => designer.Form.ShowError("Step failed"));
			thread.Start();
			while (thread.IsAlive) {
				Application.DoEvents();
				Thread.Sleep(10);
			}
			Assert.True(designer.Form.Visible);
			Assert.Equal(new[] { "Step failed" }, designer.Messages.Texts);
		}

		[Fact]
		public void BackgroundServiceWithoutTheRemoteControlPrintsTheDesignerLine()
		{
			string empty = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
			// An empty folder gives the device manager nothing to install from, so the npm install
			// step fails.
			designer.Form.DeviceManager = new AndroidDevice(empty);
			string output = CaptureConsole(designer.Form.runBackgroundService);
			Directory.Delete(empty, true);
			Assert.Contains("There is a issue to Install notecase dependencies and execution nodejs Program: npm install failed", output);
		}

		public void Dispose()
		{
			designer.Dispose();
			RemoteControlClient.Url = oldUrl;
			if (node != null) {
				// Kill is followed by WaitForExit so the port and the output handles are released
				// before the next test starts.
				node.Kill();
				node.WaitForExit();
				node.Dispose();
			}
		}
	}
}
