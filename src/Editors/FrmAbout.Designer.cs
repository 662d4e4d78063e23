using System.Drawing;
using System.Windows.Forms;

namespace DorbeZo.Tools.AlbeZa.Editors {
	partial class FrmAbout
	{
		#region Windows Form Designer generated code

		/// <summary>
		/// Method required for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblProduct = new Label();
			this.lblVersion = new Label();
			this.btnOk = new Button();
			this.SuspendLayout();
			this.lblProduct.AutoSize = true;
			this.lblProduct.Font = new Font("Arial", 12F, FontStyle.Bold);
			this.lblProduct.Location = new Point(12, 15);
			this.lblProduct.Name = "lblProduct";

			this.lblVersion.AutoSize = true;
			this.lblVersion.Location = new Point(12, 45);
			this.lblVersion.Name = "lblVersion";

			this.btnOk.DialogResult = DialogResult.OK;
			this.btnOk.Location = new Point(227, 75);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new Size(75, 23);
			this.btnOk.Text = "OK";

			this.AcceptButton = this.btnOk;
			this.CancelButton = this.btnOk;
			this.ClientSize = new Size(314, 110);
			this.Controls.Add(this.lblProduct);
			this.Controls.Add(this.lblVersion);
			this.Controls.Add(this.btnOk);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MinimizeBox = false;
			this.MaximizeBox = false;
			this.Name = "FrmAbout";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private Label lblProduct;
		private Label lblVersion;
		private Button btnOk;
	}
}
