using System;

namespace AiMap.DorbeZo.Core.Android {
	// SKELETON: filled by the gateways work (issue 8).
	public class AndroidDevice : IAndroidDevice
	{
		public void Install() { throw new NotImplementedException(); }

		public void RunNodeJS() { throw new NotImplementedException(); }

		public void WindowDevices() { throw new NotImplementedException(); }

		public void WindowLogin(string payload, string invocation, string mapName) { throw new NotImplementedException(); }
	}
}
