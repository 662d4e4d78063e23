using System.Drawing;
using System.Windows.Forms;

namespace DorbeZo.Tools.AlbeZa.Editors {
	partial class FrmGlobalSourceCode
	{
		#region Windows Form Designer generated code

		/// <summary>
		/// Method required for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.txtSourceCode = new TextBox();
			this.btnOk = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			this.txtSourceCode.AcceptsReturn = true;
			this.txtSourceCode.AcceptsTab = true;
			this.txtSourceCode.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.txtSourceCode.Font = new Font(FontFamily.GenericMonospace, 9F);
			this.txtSourceCode.Location = new Point(12, 12);
			this.txtSourceCode.Multiline = true;
			this.txtSourceCode.Name = "txtSourceCode";
			this.txtSourceCode.ScrollBars = ScrollBars.Both;
			this.txtSourceCode.Size = new Size(610, 380);
			this.txtSourceCode.WordWrap = false;

			this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnOk.DialogResult = DialogResult.OK;
			this.btnOk.Location = new Point(466, 404);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new Size(75, 23);
			this.btnOk.Text = "OK";

			this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(547, 404);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(75, 23);
			this.btnCancel.Text = "Cancel";

			this.AcceptButton = this.btnOk;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(634, 439);
			this.Controls.Add(this.txtSourceCode);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.MinimizeBox = false;
			this.MaximizeBox = false;
			this.Name = "FrmGlobalSourceCode";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Global source code";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private TextBox txtSourceCode;
		private Button btnOk;
		private Button btnCancel;
	}
}
