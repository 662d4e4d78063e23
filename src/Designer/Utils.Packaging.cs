using System;
using System.Windows.Forms;
using DorbeZo.Tools.AlbeZa.Model;

namespace AiMap.DorbeZo.UI.Designer {
	// SKELETON: filled by the exports work (issue 7).
	public static partial class Utils
	{
		public static void PackageMap(Form form, AIModel model) { throw new NotImplementedException(); }

		public static void PackageJSONMap(Form form, AIModel model) { throw new NotImplementedException(); }

		public static string GetOffuscatedMapString(Form form, AIModel model) { throw new NotImplementedException(); }

		public static string GetObffuscatedEntityMapString(AIModel model) { throw new NotImplementedException(); }
	}
}
