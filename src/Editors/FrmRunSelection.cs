using System.Windows.Forms;
using DorbeZo.Tools.AlbeZa.Model;

namespace DorbeZo.Tools.AlbeZa.Editors {
	// SKELETON: filled by the dialogs work (issue 6).
	public class FrmRunSelection : Form
	{
		public FrmRunSelection(AIModel model) { } public string FromStageName { get; set; } public string FromStepName { get; set; } public string ToStageName { get; set; } public string ToStepName { get; set; }
	}
}
