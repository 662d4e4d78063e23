using System;
using DorbeZo.Tools.AlbeZa.Model;

namespace AiMap.DorbeZo.UI.Designer {
	// SKELETON: filled by the gateways work (issue 8).
	public static partial class Utils
	{
		public static void ManageWebRemoteControl(string windowName) { throw new NotImplementedException(); }

		public static void ShowAndroidRemoteControl(AIModel model) { }
	}
}
