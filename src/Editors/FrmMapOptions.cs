using System.Windows.Forms;
using DorbeZo.Tools.AlbeZa.Model;

namespace DorbeZo.Tools.AlbeZa.Editors {
	// SKELETON: filled by the dialogs work (issue 6).
	public class FrmMapOptions : Form
	{
		public AIModel MapModel { get; set; } public int SimilarityFactor { get; set; } public int NumRetry { get; set; } public string ExternalDotNetPluginFolder { get; set; } public string SeleniumWebBrowser { get; set; } public int SeleniumScreenWidth { get; set; } public int SeleniumScreenHeight { get; set; } public string SeleniumPageLoadStrategy { get; set; } public string SeleniumDownloadDefaultDirectory { get; set; } public bool SeleniumPromptForDownloadFiles { get; set; } public bool SeleniumSafeBrowsingEnabled { get; set; } public string LogFolderPath { get; set; } public string CsvPath { get; set; } public byte Key4Snapshot { get; set; } public string MapDataFilterStatement { get; set; } public string MapDataExcelLoadInstructions { get; set; } public string AppiumCapabilities { get; set; } public bool UseSeleniumStandAloneServer { get; set; } public bool ActivateNetworkLimitations { get; set; } public string RobotAuthor { get; set; }
	}
}
