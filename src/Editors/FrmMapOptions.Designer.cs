using System.Drawing;
using System.Windows.Forms;

namespace DorbeZo.Tools.AlbeZa.Editors {
	partial class FrmMapOptions
	{
		#region Windows Form Designer generated code

		/// <summary>
		/// Method required for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblRobotAuthor = new Label();
			this.txtRobotAuthor = new TextBox();
			this.lblSimilarityFactor = new Label();
			this.numSimilarityFactor = new NumericUpDown();
			this.lblNumRetry = new Label();
			this.numNumRetry = new NumericUpDown();
			this.lblKey4Snapshot = new Label();
			this.cbKey4Snapshot = new ComboBox();
			this.lblLogFolderPath = new Label();
			this.txtLogFolderPath = new TextBox();
			this.lblCsvPath = new Label();
			this.txtCsvPath = new TextBox();
			this.lblExternalDotNetPluginFolder = new Label();
			this.txtExternalDotNetPluginFolder = new TextBox();
			this.lblSeleniumWebBrowser = new Label();
			this.cbSeleniumWebBrowser = new ComboBox();
			this.lblSeleniumScreenSize = new Label();
			this.numSeleniumScreenWidth = new NumericUpDown();
			this.numSeleniumScreenHeight = new NumericUpDown();
			this.lblSeleniumPageLoadStrategy = new Label();
			this.cbSeleniumPageLoadStrategy = new ComboBox();
			this.lblSeleniumDownloadDefaultDirectory = new Label();
			this.txtSeleniumDownloadDefaultDirectory = new TextBox();
			this.chkSeleniumPromptForDownloadFiles = new CheckBox();
			this.chkSeleniumSafeBrowsingEnabled = new CheckBox();
			this.chkUseSeleniumStandAloneServer = new CheckBox();
			this.chkActivateNetworkLimitations = new CheckBox();
			this.lblMapDataFilterStatement = new Label();
			this.txtMapDataFilterStatement = new TextBox();
			this.lblMapDataExcelLoadInstructions = new Label();
			this.txtMapDataExcelLoadInstructions = new TextBox();
			this.lblAppiumCapabilities = new Label();
			this.txtAppiumCapabilities = new TextBox();
			this.btnOk = new Button();
			this.btnCancel = new Button();
			((System.ComponentModel.ISupportInitialize)(this.numSimilarityFactor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numNumRetry)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numSeleniumScreenWidth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numSeleniumScreenHeight)).BeginInit();
			this.SuspendLayout();
			this.lblRobotAuthor.AutoSize = true;
			this.lblRobotAuthor.Location = new Point(12, 15);
			this.lblRobotAuthor.Text = "Robot author";

			this.txtRobotAuthor.Location = new Point(210, 12);
			this.txtRobotAuthor.Name = "txtRobotAuthor";
			this.txtRobotAuthor.Size = new Size(330, 20);

			this.lblSimilarityFactor.AutoSize = true;
			this.lblSimilarityFactor.Location = new Point(12, 42);
			this.lblSimilarityFactor.Text = "Image similarity (%)";

			this.numSimilarityFactor.Location = new Point(210, 39);
			this.numSimilarityFactor.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
			this.numSimilarityFactor.Name = "numSimilarityFactor";
			this.numSimilarityFactor.Size = new Size(80, 20);

			this.lblNumRetry.AutoSize = true;
			this.lblNumRetry.Location = new Point(12, 69);
			this.lblNumRetry.Text = "Retries per step";

			this.numNumRetry.Location = new Point(210, 66);
			this.numNumRetry.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
			this.numNumRetry.Name = "numNumRetry";
			this.numNumRetry.Size = new Size(80, 20);

			this.lblKey4Snapshot.AutoSize = true;
			this.lblKey4Snapshot.Location = new Point(12, 96);
			this.lblKey4Snapshot.Text = "Pause / snapshot key";

			this.cbKey4Snapshot.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbKey4Snapshot.Location = new Point(210, 93);
			this.cbKey4Snapshot.Name = "cbKey4Snapshot";
			this.cbKey4Snapshot.Size = new Size(160, 21);

			this.lblLogFolderPath.AutoSize = true;
			this.lblLogFolderPath.Location = new Point(12, 123);
			this.lblLogFolderPath.Text = "Log folder";

			this.txtLogFolderPath.Location = new Point(210, 120);
			this.txtLogFolderPath.Name = "txtLogFolderPath";
			this.txtLogFolderPath.Size = new Size(330, 20);

			this.lblCsvPath.AutoSize = true;
			this.lblCsvPath.Location = new Point(12, 150);
			this.lblCsvPath.Text = "CSV data file";

			this.txtCsvPath.Location = new Point(210, 147);
			this.txtCsvPath.Name = "txtCsvPath";
			this.txtCsvPath.Size = new Size(330, 20);

			this.lblExternalDotNetPluginFolder.AutoSize = true;
			this.lblExternalDotNetPluginFolder.Location = new Point(12, 177);
			this.lblExternalDotNetPluginFolder.Text = ".NET plugin folder";

			this.txtExternalDotNetPluginFolder.Location = new Point(210, 174);
			this.txtExternalDotNetPluginFolder.Name = "txtExternalDotNetPluginFolder";
			this.txtExternalDotNetPluginFolder.Size = new Size(330, 20);

			this.lblSeleniumWebBrowser.AutoSize = true;
			this.lblSeleniumWebBrowser.Location = new Point(12, 204);
			this.lblSeleniumWebBrowser.Text = "Selenium browser";

			this.cbSeleniumWebBrowser.Items.AddRange(new object[] { "chrome", "firefox", "edge", "safari" });

			this.cbSeleniumWebBrowser.Location = new Point(210, 201);
			this.cbSeleniumWebBrowser.Name = "cbSeleniumWebBrowser";
			this.cbSeleniumWebBrowser.Size = new Size(160, 21);

			this.lblSeleniumScreenSize.AutoSize = true;
			this.lblSeleniumScreenSize.Location = new Point(12, 231);
			this.lblSeleniumScreenSize.Text = "Selenium screen width / height";

			this.numSeleniumScreenWidth.Location = new Point(210, 228);
			this.numSeleniumScreenWidth.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
			this.numSeleniumScreenWidth.Name = "numSeleniumScreenWidth";
			this.numSeleniumScreenWidth.Size = new Size(80, 20);

			this.numSeleniumScreenHeight.Location = new Point(300, 228);
			this.numSeleniumScreenHeight.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
			this.numSeleniumScreenHeight.Name = "numSeleniumScreenHeight";
			this.numSeleniumScreenHeight.Size = new Size(80, 20);

			this.lblSeleniumPageLoadStrategy.AutoSize = true;
			this.lblSeleniumPageLoadStrategy.Location = new Point(12, 258);
			this.lblSeleniumPageLoadStrategy.Text = "Selenium page load strategy";

			this.cbSeleniumPageLoadStrategy.Items.AddRange(new object[] { "normal", "eager", "none" });

			this.cbSeleniumPageLoadStrategy.Location = new Point(210, 255);
			this.cbSeleniumPageLoadStrategy.Name = "cbSeleniumPageLoadStrategy";
			this.cbSeleniumPageLoadStrategy.Size = new Size(160, 21);

			this.lblSeleniumDownloadDefaultDirectory.AutoSize = true;
			this.lblSeleniumDownloadDefaultDirectory.Location = new Point(12, 285);
			this.lblSeleniumDownloadDefaultDirectory.Text = "Selenium download folder";

			this.txtSeleniumDownloadDefaultDirectory.Location = new Point(210, 282);
			this.txtSeleniumDownloadDefaultDirectory.Name = "txtSeleniumDownloadDefaultDirectory";
			this.txtSeleniumDownloadDefaultDirectory.Size = new Size(330, 20);

			this.chkSeleniumPromptForDownloadFiles.AutoSize = true;
			this.chkSeleniumPromptForDownloadFiles.Location = new Point(12, 309);
			this.chkSeleniumPromptForDownloadFiles.Name = "chkSeleniumPromptForDownloadFiles";
			this.chkSeleniumPromptForDownloadFiles.Text = "Prompt for each download";

			this.chkSeleniumSafeBrowsingEnabled.AutoSize = true;
			this.chkSeleniumSafeBrowsingEnabled.Location = new Point(280, 309);
			this.chkSeleniumSafeBrowsingEnabled.Name = "chkSeleniumSafeBrowsingEnabled";
			this.chkSeleniumSafeBrowsingEnabled.Text = "Safe browsing";

			this.chkUseSeleniumStandAloneServer.AutoSize = true;
			this.chkUseSeleniumStandAloneServer.Location = new Point(12, 336);
			this.chkUseSeleniumStandAloneServer.Name = "chkUseSeleniumStandAloneServer";
			this.chkUseSeleniumStandAloneServer.Text = "Selenium stand-alone server";

			this.chkActivateNetworkLimitations.AutoSize = true;
			this.chkActivateNetworkLimitations.Location = new Point(280, 336);
			this.chkActivateNetworkLimitations.Name = "chkActivateNetworkLimitations";
			this.chkActivateNetworkLimitations.Text = "Network limitations";

			this.lblMapDataFilterStatement.AutoSize = true;
			this.lblMapDataFilterStatement.Location = new Point(12, 366);
			this.lblMapDataFilterStatement.Text = "Data filter statement";

			this.txtMapDataFilterStatement.AcceptsReturn = true;
			this.txtMapDataFilterStatement.Location = new Point(210, 363);
			this.txtMapDataFilterStatement.Multiline = true;
			this.txtMapDataFilterStatement.Name = "txtMapDataFilterStatement";
			this.txtMapDataFilterStatement.ScrollBars = ScrollBars.Vertical;
			this.txtMapDataFilterStatement.Size = new Size(330, 45);

			this.lblMapDataExcelLoadInstructions.AutoSize = true;
			this.lblMapDataExcelLoadInstructions.Location = new Point(12, 418);
			this.lblMapDataExcelLoadInstructions.Text = "Excel load instructions";

			this.txtMapDataExcelLoadInstructions.AcceptsReturn = true;
			this.txtMapDataExcelLoadInstructions.Location = new Point(210, 415);
			this.txtMapDataExcelLoadInstructions.Multiline = true;
			this.txtMapDataExcelLoadInstructions.Name = "txtMapDataExcelLoadInstructions";
			this.txtMapDataExcelLoadInstructions.ScrollBars = ScrollBars.Vertical;
			this.txtMapDataExcelLoadInstructions.Size = new Size(330, 45);

			this.lblAppiumCapabilities.AutoSize = true;
			this.lblAppiumCapabilities.Location = new Point(12, 470);
			this.lblAppiumCapabilities.Text = "Appium capabilities";

			this.txtAppiumCapabilities.AcceptsReturn = true;
			this.txtAppiumCapabilities.Location = new Point(210, 467);
			this.txtAppiumCapabilities.Multiline = true;
			this.txtAppiumCapabilities.Name = "txtAppiumCapabilities";
			this.txtAppiumCapabilities.ScrollBars = ScrollBars.Vertical;
			this.txtAppiumCapabilities.Size = new Size(330, 60);

			this.btnOk.DialogResult = DialogResult.OK;
			this.btnOk.Location = new Point(384, 539);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new Size(75, 23);
			this.btnOk.Text = "OK";

			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(465, 539);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(75, 23);
			this.btnCancel.Text = "Cancel";

			this.AcceptButton = this.btnOk;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(552, 574);
			this.Controls.Add(this.lblRobotAuthor);
			this.Controls.Add(this.txtRobotAuthor);
			this.Controls.Add(this.lblSimilarityFactor);
			this.Controls.Add(this.numSimilarityFactor);
			this.Controls.Add(this.lblNumRetry);
			this.Controls.Add(this.numNumRetry);
			this.Controls.Add(this.lblKey4Snapshot);
			this.Controls.Add(this.cbKey4Snapshot);
			this.Controls.Add(this.lblLogFolderPath);
			this.Controls.Add(this.txtLogFolderPath);
			this.Controls.Add(this.lblCsvPath);
			this.Controls.Add(this.txtCsvPath);
			this.Controls.Add(this.lblExternalDotNetPluginFolder);
			this.Controls.Add(this.txtExternalDotNetPluginFolder);
			this.Controls.Add(this.lblSeleniumWebBrowser);
			this.Controls.Add(this.cbSeleniumWebBrowser);
			this.Controls.Add(this.lblSeleniumScreenSize);
			this.Controls.Add(this.numSeleniumScreenWidth);
			this.Controls.Add(this.numSeleniumScreenHeight);
			this.Controls.Add(this.lblSeleniumPageLoadStrategy);
			this.Controls.Add(this.cbSeleniumPageLoadStrategy);
			this.Controls.Add(this.lblSeleniumDownloadDefaultDirectory);
			this.Controls.Add(this.txtSeleniumDownloadDefaultDirectory);
			this.Controls.Add(this.chkSeleniumPromptForDownloadFiles);
			this.Controls.Add(this.chkSeleniumSafeBrowsingEnabled);
			this.Controls.Add(this.chkUseSeleniumStandAloneServer);
			this.Controls.Add(this.chkActivateNetworkLimitations);
			this.Controls.Add(this.lblMapDataFilterStatement);
			this.Controls.Add(this.txtMapDataFilterStatement);
			this.Controls.Add(this.lblMapDataExcelLoadInstructions);
			this.Controls.Add(this.txtMapDataExcelLoadInstructions);
			this.Controls.Add(this.lblAppiumCapabilities);
			this.Controls.Add(this.txtAppiumCapabilities);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MinimizeBox = false;
			this.MaximizeBox = false;
			this.Name = "FrmMapOptions";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Map options";
			((System.ComponentModel.ISupportInitialize)(this.numSimilarityFactor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numNumRetry)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numSeleniumScreenWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numSeleniumScreenHeight)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private Label lblRobotAuthor;
		private TextBox txtRobotAuthor;
		private Label lblSimilarityFactor;
		private NumericUpDown numSimilarityFactor;
		private Label lblNumRetry;
		private NumericUpDown numNumRetry;
		private Label lblKey4Snapshot;
		private ComboBox cbKey4Snapshot;
		private Label lblLogFolderPath;
		private TextBox txtLogFolderPath;
		private Label lblCsvPath;
		private TextBox txtCsvPath;
		private Label lblExternalDotNetPluginFolder;
		private TextBox txtExternalDotNetPluginFolder;
		private Label lblSeleniumWebBrowser;
		private ComboBox cbSeleniumWebBrowser;
		private Label lblSeleniumScreenSize;
		private NumericUpDown numSeleniumScreenWidth;
		private NumericUpDown numSeleniumScreenHeight;
		private Label lblSeleniumPageLoadStrategy;
		private ComboBox cbSeleniumPageLoadStrategy;
		private Label lblSeleniumDownloadDefaultDirectory;
		private TextBox txtSeleniumDownloadDefaultDirectory;
		private CheckBox chkSeleniumPromptForDownloadFiles;
		private CheckBox chkSeleniumSafeBrowsingEnabled;
		private CheckBox chkUseSeleniumStandAloneServer;
		private CheckBox chkActivateNetworkLimitations;
		private Label lblMapDataFilterStatement;
		private TextBox txtMapDataFilterStatement;
		private Label lblMapDataExcelLoadInstructions;
		private TextBox txtMapDataExcelLoadInstructions;
		private Label lblAppiumCapabilities;
		private TextBox txtAppiumCapabilities;
		private Button btnOk;
		private Button btnCancel;
	}
}
