namespace AiMap.DorbeZo.UI.Designer
{
	partial class FrmStepEditor
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.lblName = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.lblActionName = new System.Windows.Forms.Label();
			this.cbActionName = new System.Windows.Forms.ComboBox();
			this.lblValue = new System.Windows.Forms.Label();
			this.txtValue = new System.Windows.Forms.TextBox();
			this.lblEvidenceTitle = new System.Windows.Forms.Label();
			this.txtEvidenceTitle = new System.Windows.Forms.TextBox();
			this.lblSeLocatorString = new System.Windows.Forms.Label();
			this.txtSeLocatorString = new System.Windows.Forms.TextBox();
			this.lblLocatorType = new System.Windows.Forms.Label();
			this.txtLocatorType = new System.Windows.Forms.TextBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labels (left column) and editors (right column)
			// 
			this.lblName.Name = "lblName";
			this.lblName.Location = new System.Drawing.Point(12, 15);
			this.lblName.Size = new System.Drawing.Size(100, 20);
			this.lblName.Text = "Name";
			this.txtName.Name = "txtName";
			this.txtName.Location = new System.Drawing.Point(120, 12);
			this.txtName.Size = new System.Drawing.Size(260, 20);
			this.lblActionName.Name = "lblActionName";
			this.lblActionName.Location = new System.Drawing.Point(12, 43);
			this.lblActionName.Size = new System.Drawing.Size(100, 20);
			this.lblActionName.Text = "Action";
			this.cbActionName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbActionName.Items.AddRange(new object[] { "MouseClick", "Tap", "SendKeys" });
			this.cbActionName.Name = "cbActionName";
			this.cbActionName.Location = new System.Drawing.Point(120, 40);
			this.cbActionName.Size = new System.Drawing.Size(260, 21);
			this.lblValue.Name = "lblValue";
			this.lblValue.Location = new System.Drawing.Point(12, 71);
			this.lblValue.Size = new System.Drawing.Size(100, 20);
			this.lblValue.Text = "Value";
			this.txtValue.Name = "txtValue";
			this.txtValue.Location = new System.Drawing.Point(120, 68);
			this.txtValue.Size = new System.Drawing.Size(260, 20);
			this.lblEvidenceTitle.Name = "lblEvidenceTitle";
			this.lblEvidenceTitle.Location = new System.Drawing.Point(12, 99);
			this.lblEvidenceTitle.Size = new System.Drawing.Size(100, 20);
			this.lblEvidenceTitle.Text = "Evidence title";
			this.txtEvidenceTitle.Name = "txtEvidenceTitle";
			this.txtEvidenceTitle.Location = new System.Drawing.Point(120, 96);
			this.txtEvidenceTitle.Size = new System.Drawing.Size(260, 20);
			this.lblSeLocatorString.Name = "lblSeLocatorString";
			this.lblSeLocatorString.Location = new System.Drawing.Point(12, 127);
			this.lblSeLocatorString.Size = new System.Drawing.Size(100, 20);
			this.lblSeLocatorString.Text = "Locator";
			this.txtSeLocatorString.Name = "txtSeLocatorString";
			this.txtSeLocatorString.Location = new System.Drawing.Point(120, 124);
			this.txtSeLocatorString.Size = new System.Drawing.Size(260, 20);
			this.lblLocatorType.Name = "lblLocatorType";
			this.lblLocatorType.Location = new System.Drawing.Point(12, 155);
			this.lblLocatorType.Size = new System.Drawing.Size(100, 20);
			this.lblLocatorType.Text = "Locator type";
			this.txtLocatorType.Name = "txtLocatorType";
			this.txtLocatorType.Location = new System.Drawing.Point(120, 152);
			this.txtLocatorType.Size = new System.Drawing.Size(260, 20);
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Name = "btnOk";
			this.btnOk.Location = new System.Drawing.Point(224, 188);
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Location = new System.Drawing.Point(305, 188);
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.Text = "Cancel";
			// 
			// FrmStepEditor
			// 
			this.AcceptButton = this.btnOk;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(392, 223);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.lblName, this.txtName, this.lblActionName, this.cbActionName, this.lblValue, this.txtValue,
			this.lblEvidenceTitle, this.txtEvidenceTitle, this.lblSeLocatorString, this.txtSeLocatorString,
			this.lblLocatorType, this.txtLocatorType, this.btnOk, this.btnCancel});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmStepEditor";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Step";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Label lblActionName;
		private System.Windows.Forms.ComboBox cbActionName;
		private System.Windows.Forms.Label lblValue;
		private System.Windows.Forms.TextBox txtValue;
		private System.Windows.Forms.Label lblEvidenceTitle;
		private System.Windows.Forms.TextBox txtEvidenceTitle;
		private System.Windows.Forms.Label lblSeLocatorString;
		private System.Windows.Forms.TextBox txtSeLocatorString;
		private System.Windows.Forms.Label lblLocatorType;
		private System.Windows.Forms.TextBox txtLocatorType;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
	}
}
