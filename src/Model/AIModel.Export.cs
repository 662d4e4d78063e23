using System;

namespace DorbeZo.Tools.AlbeZa.Model {
	// SKELETON: filled by the exports work (issue 7).
	public partial class AIModel
	{
		public void ExportModelAsLua(string file) { throw new NotImplementedException(); }

		public void ExportModelAsJavaRestClientClass(string file) { throw new NotImplementedException(); }

		public void ExportModelAsCSharpRestClientClass(string file) { throw new NotImplementedException(); }

		public void ExportModelAsCSharpEmbeddedClass(string file) { throw new NotImplementedException(); }

		public void ExportSeleniumContentToFile(string file) { throw new NotImplementedException(); }

		public bool GenerateCSVFile(bool loadFromDb) { throw new NotImplementedException(); }
	}
}
