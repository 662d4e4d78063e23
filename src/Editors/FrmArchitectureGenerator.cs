using System.Windows.Forms;
using DorbeZo.Tools.AlbeZa.Model;

namespace DorbeZo.Tools.AlbeZa.Editors {
	// SKELETON: filled by the dialogs work (issue 6).
	public class FrmArchitectureGenerator : Form
	{
		public AIModel Model { get; set; }
	}
}
