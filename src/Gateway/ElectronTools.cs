using System;

namespace AiMap.Gateway {
	// SKELETON: filled by the gateways work (issue 8).
	public class ElectronTools
	{
		public void getOCR(string base64Image) { throw new NotImplementedException(); }

		public void linkToGreenCloud() { throw new NotImplementedException(); }
	}
}
