/*
 * Generates two C# source files into a chosen folder for the map in Model. The first is an
 * interface exposing a POST operation at Model.RunPath, and the second is a class that implements
 * it by opening the map from its absolute ModelPath and calling ExecuteAll(true). Browse fills the
 * folder box, and Generate checks that the folder exists, writes both files (replacing any files
 * with the same names) and closes with OK. Model must be set before Generate is clicked.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DorbeZo.Tools.AlbeZa.Model;

namespace DorbeZo.Tools.AlbeZa.Editors {
	/// <summary>
	/// Writes a WCF class library for the map into a folder: I&lt;Name&gt;Service.cs, the contract whose
	/// POST maps/&lt;Name&gt;/run operation the exported REST clients call, and &lt;Name&gt;Service.cs, which
	/// opens the map from its ModelPath and runs it.
	/// </summary>
	public partial class FrmArchitectureGenerator : Form
	{
		public FrmArchitectureGenerator()
		{
			InitializeComponent();
		}

		public AIModel Model { get; set; }

		private void btnBrowse_Click(object sender, EventArgs e)
		{
			using (FolderBrowserDialog dialog = new FolderBrowserDialog()) {
				// Starting the browser at the typed path lets the user refine it, and a cancelled
				// browse leaves the text as it was.
				dialog.SelectedPath = txtFolder.Text;
				if (dialog.ShowDialog(this) == DialogResult.OK) {
					txtFolder.Text = dialog.SelectedPath;
				}
			}
		}

		private void btnGenerate_Click(object sender, EventArgs e)
		{
			if (!Directory.Exists(txtFolder.Text)) {
				MessageBox.Show(this, "Choose an existing folder for the class library.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			// Both file names and both type names come from this value: for a map whose identifier
			// is X, name is XService, giving IXService.cs and XService.cs.
			string name = AIModel.Identifier(Model.Name) + "Service";
			File.WriteAllText(Path.Combine(txtFolder.Text, "I" + name + ".cs"), string.Join(Environment.NewLine,
				"using System.ServiceModel;",
				"using System.ServiceModel.Web;",
				"",
				"namespace AlbeZa.Maps {",
				"\t/// <summary>",
				"\t/// REST service of the map " + AIModel.Literal(Model.Name, false) + ": POST " + Model.RunPath + " runs it.",
				"\t/// </summary>",
				"\t[ServiceContract]",
				"\tpublic interface I" + name,
				"\t{",
				Model.Outline("\t\t// "),
				"\t\t[OperationContract]",
				"\t\t[WebInvoke(Method = \"POST\", UriTemplate = \"" + Model.RunPath + "\")]",
				"\t\tstring Run();",
				"\t}",
				"}",
				""));
			// Path.GetFullPath resolves a relative ModelPath against the current directory before
			// it becomes a constant, so the generated class does not depend on its own working
			// directory.
			File.WriteAllText(Path.Combine(txtFolder.Text, name + ".cs"), string.Join(Environment.NewLine,
				"using DorbeZo.Tools.AlbeZa.Model;",
				"",
				"namespace AlbeZa.Maps {",
				"\t/// <summary>",
				"\t/// Runs the map " + AIModel.Literal(Model.Name, false) + " from its file.",
				"\t/// </summary>",
				"\tpublic class " + name + " : I" + name,
				"\t{",
				"\t\tconst string MapPath = " + AIModel.Literal(Path.GetFullPath(Model.ModelPath), false) + ";",
				"",
				"\t\tpublic string Run()",
				"\t\t{",
				"\t\t\tAIModel model = new AIModel();",
				"\t\t\tmodel.OpenModel(MapPath);",
				"\t\t\tmodel.ExecuteAll(true);",
				"\t\t\treturn \"Map \" + model.Name + \" ran.\";",
				"\t\t}",
				"\t}",
				"}",
				""));
			// Setting DialogResult closes the modal dialog with OK, while the early return above
			// leaves it open so another folder can be chosen.
			DialogResult = DialogResult.OK;
		}
	}
}
