using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using AiMap.Gateway;
using DorbeZo.Tools.AlbeZa.Model;

namespace AiMap.DorbeZo.UI.Designer {
	public static partial class Utils
	{
		/// <summary>
		/// Asks the remote control to show the named window; throws when it does not answer.
		/// </summary>
		public static void ManageWebRemoteControl(string windowName)
		{
			RemoteControlClient.Post("window", new Dictionary<string, string>() { { "window", windowName } });
		}

		/// <summary>
		/// Before a run of a map with an ANDROID stage, shows the remote devices window. The run uses
		/// adb, not the remote control, so a remote control that does not answer is only reported.
		/// </summary>
		public static void ShowAndroidRemoteControl(AIModel model)
		{
			if (!model.Stages.Any(stage => stage.Type == StageType.ANDROID)) {
				return;
			}
			try {
				ManageWebRemoteControl("RemoteDevices");
			}
			catch (WebException e) {
				Console.WriteLine($"The remote control does not answer, the run goes on without it: {e.Message}");
			}
		}
	}
}
