using System.Windows.Forms;
using DorbeZo.Tools.AlbeZa.Model;

namespace DorbeZo.Tools.AlbeZa.Editors {
	// SKELETON: filled by the dialogs work (issue 6).
	public class FrmAbout : Form
	{
		
	}
}
