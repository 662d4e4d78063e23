using System.Drawing;
using System.Windows.Forms;

namespace DorbeZo.Tools.AlbeZa.Editors {
	partial class FrmRunSelection
	{
		#region Windows Form Designer generated code

		/// <summary>
		/// Method required for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblFrom = new Label();
			this.cbFromStage = new ComboBox();
			this.cbFromStep = new ComboBox();
			this.lblTo = new Label();
			this.cbToStage = new ComboBox();
			this.cbToStep = new ComboBox();
			this.btnOk = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			this.lblFrom.AutoSize = true;
			this.lblFrom.Location = new Point(12, 15);
			this.lblFrom.Text = "From stage / step";

			this.cbFromStage.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbFromStage.Location = new Point(120, 12);
			this.cbFromStage.Name = "cbFromStage";
			this.cbFromStage.Size = new Size(160, 21);
			this.cbFromStage.SelectedIndexChanged += new System.EventHandler(this.cbFromStage_SelectedIndexChanged);

			this.cbFromStep.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbFromStep.Location = new Point(290, 12);
			this.cbFromStep.Name = "cbFromStep";
			this.cbFromStep.Size = new Size(160, 21);

			this.lblTo.AutoSize = true;
			this.lblTo.Location = new Point(12, 45);
			this.lblTo.Text = "To stage / step";

			this.cbToStage.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbToStage.Location = new Point(120, 42);
			this.cbToStage.Name = "cbToStage";
			this.cbToStage.Size = new Size(160, 21);
			this.cbToStage.SelectedIndexChanged += new System.EventHandler(this.cbToStage_SelectedIndexChanged);

			this.cbToStep.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbToStep.Location = new Point(290, 42);
			this.cbToStep.Name = "cbToStep";
			this.cbToStep.Size = new Size(160, 21);

			this.btnOk.DialogResult = DialogResult.OK;
			this.btnOk.Location = new Point(294, 80);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new Size(75, 23);
			this.btnOk.Text = "Run";

			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(375, 80);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(75, 23);
			this.btnCancel.Text = "Cancel";

			this.AcceptButton = this.btnOk;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(462, 115);
			this.Controls.Add(this.lblFrom);
			this.Controls.Add(this.cbFromStage);
			this.Controls.Add(this.cbFromStep);
			this.Controls.Add(this.lblTo);
			this.Controls.Add(this.cbToStage);
			this.Controls.Add(this.cbToStep);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MinimizeBox = false;
			this.MaximizeBox = false;
			this.Name = "FrmRunSelection";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Run selection";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private Label lblFrom;
		private ComboBox cbFromStage;
		private ComboBox cbFromStep;
		private Label lblTo;
		private ComboBox cbToStage;
		private ComboBox cbToStep;
		private Button btnOk;
		private Button btnCancel;
	}
}
