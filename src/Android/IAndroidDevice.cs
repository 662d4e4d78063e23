namespace AiMap.DorbeZo.Core.Android {
	/// <summary>
	/// Device manager: the remote-control program that shows device windows and receives maps.
	/// </summary>
	public interface IAndroidDevice
	{
		void Install();

		void RunNodeJS();

		void WindowDevices();

		void WindowLogin(string payload, string invocation, string mapName);
	}
}
