using System;
using System.Windows.Forms;
using DorbeZo.Tools.AlbeZa.Model;

namespace DorbeZo.Tools.AlbeZa.Editors {
	/// <summary>
	/// Edits the map's global source code (saved with the map). OK applies it; a changed code
	/// makes the next run compile again.
	/// </summary>
	public partial class FrmGlobalSourceCode : Form
	{
		public FrmGlobalSourceCode()
		{
			InitializeComponent();
		}

		public AIModel CurrentMapModel { get; set; }

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			txtSourceCode.Text = CurrentMapModel.GlobalSourceCode;
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);
			// The box shows null as "", so an unset code left empty is not a change.
			if (DialogResult == DialogResult.OK && txtSourceCode.Text != (CurrentMapModel.GlobalSourceCode ?? "")) {
				CurrentMapModel.GlobalSourceCode = txtSourceCode.Text;
				CurrentMapModel.MustCompileCode = true;
			}
		}
	}
}
