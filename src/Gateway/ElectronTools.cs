using System.Collections.Generic;

namespace AiMap.Gateway {
	/// <summary>
	/// Electron tools of the remote-control program: the OCR window and the GreenCloud link.
	/// </summary>
	public class ElectronTools
	{
		const string GreenCloudAgentsUrl = "http://agents.localhost:39005/";

		/// <summary>
		/// Sends the stage image (base64 PNG) to the remote control's OCR window.
		/// </summary>
		public void getOCR(string base64Image)
		{
			RemoteControlClient.Post("ocr", new Dictionary<string, string>() { { "image", base64Image } });
		}

		/// <summary>
		/// Asks the remote control to open the GreenCloud agents page.
		/// </summary>
		public void linkToGreenCloud()
		{
			RemoteControlClient.Post("open", new Dictionary<string, string>() { { "url", GreenCloudAgentsUrl } });
		}
	}
}
