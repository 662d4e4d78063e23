using System.Windows.Forms;
using DorbeZo.Tools.AlbeZa.Model;

namespace DorbeZo.Tools.AlbeZa.Editors {
	// SKELETON: filled by the dialogs work (issue 6).
	public class FrmStageEditor : Form
	{
		public AIModel CurrentMapModel { get; set; } public AIStage StageToEdit { get; set; } public Form DesignerFormInstance { get; set; }
	}
}
