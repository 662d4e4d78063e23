using System.Drawing;
using System.Windows.Forms;

namespace DorbeZo.Tools.AlbeZa.Editors {
	partial class FrmStageEditor
	{
		#region Windows Form Designer generated code

		/// <summary>
		/// Method required for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblName = new Label();
			this.txtName = new TextBox();
			this.lblType = new Label();
			this.cbType = new ComboBox();
			this.lblDom = new Label();
			this.txtDom = new TextBox();
			this.lblSourceCode = new Label();
			this.txtSourceCode = new TextBox();
			this.btnOk = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			this.lblName.AutoSize = true;
			this.lblName.Location = new Point(12, 15);
			this.lblName.Text = "Name";

			this.txtName.Location = new Point(90, 12);
			this.txtName.Name = "txtName";
			this.txtName.Size = new Size(250, 20);

			this.lblType.AutoSize = true;
			this.lblType.Location = new Point(360, 15);
			this.lblType.Text = "Type";

			this.cbType.DropDownStyle = ComboBoxStyle.DropDownList;

			this.cbType.Items.AddRange(new object[] { DorbeZo.Tools.AlbeZa.Model.StageType.CANVAS, DorbeZo.Tools.AlbeZa.Model.StageType.ANDROID });

			this.cbType.Location = new Point(400, 12);
			this.cbType.Name = "cbType";
			this.cbType.Size = new Size(120, 21);

			this.lblDom.AutoSize = true;
			this.lblDom.Location = new Point(12, 45);
			this.lblDom.Text = "Android DOM (uiautomator dump)";

			this.txtDom.AcceptsReturn = true;
			this.txtDom.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.txtDom.Location = new Point(12, 62);
			this.txtDom.Multiline = true;
			this.txtDom.Name = "txtDom";
			this.txtDom.ScrollBars = ScrollBars.Both;
			this.txtDom.Size = new Size(610, 110);
			this.txtDom.WordWrap = false;

			this.lblSourceCode.AutoSize = true;
			this.lblSourceCode.Location = new Point(12, 182);
			this.lblSourceCode.Text = "Source code (C#, runs when the stage starts)";

			this.txtSourceCode.AcceptsReturn = true;
			this.txtSourceCode.AcceptsTab = true;
			this.txtSourceCode.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.txtSourceCode.Font = new Font(FontFamily.GenericMonospace, 9F);
			this.txtSourceCode.Location = new Point(12, 199);
			this.txtSourceCode.Multiline = true;
			this.txtSourceCode.Name = "txtSourceCode";
			this.txtSourceCode.ScrollBars = ScrollBars.Both;
			this.txtSourceCode.Size = new Size(610, 200);
			this.txtSourceCode.WordWrap = false;

			this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnOk.DialogResult = DialogResult.OK;
			this.btnOk.Location = new Point(466, 410);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new Size(75, 23);
			this.btnOk.Text = "OK";

			this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(547, 410);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(75, 23);
			this.btnCancel.Text = "Cancel";

			this.AcceptButton = this.btnOk;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(634, 445);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.lblType);
			this.Controls.Add(this.cbType);
			this.Controls.Add(this.lblDom);
			this.Controls.Add(this.txtDom);
			this.Controls.Add(this.lblSourceCode);
			this.Controls.Add(this.txtSourceCode);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.MinimizeBox = false;
			this.MaximizeBox = false;
			this.Name = "FrmStageEditor";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Stage";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private Label lblName;
		private TextBox txtName;
		private Label lblType;
		private ComboBox cbType;
		private Label lblDom;
		private TextBox txtDom;
		private Label lblSourceCode;
		private TextBox txtSourceCode;
		private Button btnOk;
		private Button btnCancel;
	}
}
