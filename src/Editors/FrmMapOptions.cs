using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DorbeZo.Tools.AlbeZa.Model;

namespace DorbeZo.Tools.AlbeZa.Editors {
	/// <summary>
	/// Edits the run options of a map. Each option property is backed by its control: setting
	/// it shows the value, reading it gives the edit. OK keeps the edits; any other close puts
	/// back the values the dialog was given, because the caller reads the properties either way.
	/// </summary>
	public partial class FrmMapOptions : Form
	{
		/// <summary>
		/// The option properties, in declaration order; MapModel is among them and is put back too.
		/// </summary>
		static readonly PropertyInfo[] Options = typeof(FrmMapOptions).GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);

		object[] givenValues;

		public FrmMapOptions()
		{
			InitializeComponent();
			// The item index is the virtual-key code, so every byte has an entry.
			cbKey4Snapshot.Items.AddRange(Enumerable.Range(0, 256).Select(i => (object)(Keys)i).ToArray());
		}

		public AIModel MapModel { get; set; }

		/// <summary>
		/// Image similarity as a whole percentage (85 for 0.85).
		/// </summary>
		public int SimilarityFactor { get { return (int)numSimilarityFactor.Value; } set { ShowNumber(numSimilarityFactor, value); } }

		public int NumRetry { get { return (int)numNumRetry.Value; } set { ShowNumber(numNumRetry, value); } }

		public string ExternalDotNetPluginFolder { get { return ReadText(txtExternalDotNetPluginFolder); } set { ShowText(txtExternalDotNetPluginFolder, value); } }

		public string SeleniumWebBrowser { get { return ReadText(cbSeleniumWebBrowser); } set { ShowText(cbSeleniumWebBrowser, value); } }

		public int SeleniumScreenWidth { get { return (int)numSeleniumScreenWidth.Value; } set { ShowNumber(numSeleniumScreenWidth, value); } }

		public int SeleniumScreenHeight { get { return (int)numSeleniumScreenHeight.Value; } set { ShowNumber(numSeleniumScreenHeight, value); } }

		public string SeleniumPageLoadStrategy { get { return ReadText(cbSeleniumPageLoadStrategy); } set { ShowText(cbSeleniumPageLoadStrategy, value); } }

		public string SeleniumDownloadDefaultDirectory { get { return ReadText(txtSeleniumDownloadDefaultDirectory); } set { ShowText(txtSeleniumDownloadDefaultDirectory, value); } }

		public bool SeleniumPromptForDownloadFiles { get { return chkSeleniumPromptForDownloadFiles.Checked; } set { chkSeleniumPromptForDownloadFiles.Checked = value; } }

		public bool SeleniumSafeBrowsingEnabled { get { return chkSeleniumSafeBrowsingEnabled.Checked; } set { chkSeleniumSafeBrowsingEnabled.Checked = value; } }

		public string LogFolderPath { get { return ReadText(txtLogFolderPath); } set { ShowText(txtLogFolderPath, value); } }

		public string CsvPath { get { return ReadText(txtCsvPath); } set { ShowText(txtCsvPath, value); } }

		/// <summary>
		/// Virtual-key code of the key that pauses a run.
		/// </summary>
		public byte Key4Snapshot { get { return (byte)cbKey4Snapshot.SelectedIndex; } set { cbKey4Snapshot.SelectedIndex = value; } }

		public string MapDataFilterStatement { get { return ReadText(txtMapDataFilterStatement); } set { ShowText(txtMapDataFilterStatement, value); } }

		public string MapDataExcelLoadInstructions { get { return ReadText(txtMapDataExcelLoadInstructions); } set { ShowText(txtMapDataExcelLoadInstructions, value); } }

		public string AppiumCapabilities { get { return ReadText(txtAppiumCapabilities); } set { ShowText(txtAppiumCapabilities, value); } }

		public bool UseSeleniumStandAloneServer { get { return chkUseSeleniumStandAloneServer.Checked; } set { chkUseSeleniumStandAloneServer.Checked = value; } }

		public bool ActivateNetworkLimitations { get { return chkActivateNetworkLimitations.Checked; } set { chkActivateNetworkLimitations.Checked = value; } }

		public string RobotAuthor { get { return ReadText(txtRobotAuthor); } set { ShowText(txtRobotAuthor, value); } }

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			Text = "Options of " + MapModel.Name;
			givenValues = Options.Select(p => p.GetValue(this)).ToArray();
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);
			if (DialogResult != DialogResult.OK) {
				for (int i = 0; i < Options.Length; i++) {
					Options[i].SetValue(this, givenValues[i]);
				}
			}
		}

		/// <summary>
		/// Shows a value in its box; the value kept in Tag lets an untouched box give it back
		/// exactly (null stays null, not "").
		/// </summary>
		static void ShowText(Control box, string value)
		{
			box.Tag = value;
			box.Text = value;
		}

		static string ReadText(Control box)
		{
			string given = (string)box.Tag;
			return box.Text == (given ?? "") ? given : box.Text;
		}

		/// <summary>
		/// Shows a number, held to the box's range.
		/// </summary>
		static void ShowNumber(NumericUpDown box, int value)
		{
			box.Value = Math.Max(box.Minimum, Math.Min(box.Maximum, value));
		}
	}
}
