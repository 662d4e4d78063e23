/*
 * UI tests that drive the designer through DesignerHarness. Event handlers are called by name, and
 * each modal dialog they open is answered by a callback that edits its controls and returns the
 * dialog result. The tests check that the stage, options and source-code editors change the model
 * only on OK, and that invalid input keeps a dialog open with a single message. They also check
 * that the run selection, the work-folder menus and the about box show what the model and the
 * files hold.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AiMap.Designer.Entity;
using AiMap.DorbeZo.UI.AndroidDom;
using DorbeZo.Tools.AlbeZa.App;
using DorbeZo.Tools.AlbeZa.Editors;
using DorbeZo.Tools.AlbeZa.Model;
using Xunit;

namespace AlbeZa.Tests {
	public class DialogTests
	{
		static T Find<T>(Form dialog, string name) where T : Control
		{
			// Searches child controls at any depth by Name; when no control matches, [0] throws
			// IndexOutOfRangeException.
			return (T)dialog.Controls.Find(name, true)[0];
		}

		static void CreateStages(DesignerHarness designer, int count)
		{
			for (int i = 0; i < count; i++) {
				// Accepts each new-stage dialog unchanged, so the stages get the default names
				// Stage_0, Stage_1 and so on.
				DesignerHarness.WithDialogs(() => designer.Click("btnCreateStage_Click"), d => DialogResult.OK);
			}
		}

		[Fact]
		public void StageEditorRenamesTheStageAndGivesItCode()
		{
			using (DesignerHarness designer = new DesignerHarness()) {
				CreateStages(designer, 2);
				// With two stages, the double-click edits the second one, which was created last;
				// that is why "Login" appears at index 1.
				DesignerHarness.WithDialogs(() => designer.Click("lbStages_DoubleClick"), d => {
					Find<TextBox>(d, "txtName").Text = "Login";
					Find<TextBox>(d, "txtSourceCode").Text = "int x = 1;";
					return DialogResult.OK;
				});
				// A cancelled edit must leave the name from the previous edit.
				DesignerHarness.WithDialogs(() => designer.Click("lbStages_DoubleClick"), d => {
					Find<TextBox>(d, "txtName").Text = "Cancelled";
					return DialogResult.Cancel;
				});
				ListBox stages = designer.Get<ListBox>("lbStages");
				Assert.Equal(new object[] { "Stage_0", "Login" }, stages.Items.Cast<object>());
				Assert.Equal("int x = 1;", designer.Model.Stages[1].SourceCode);
				// The DOM box was left empty, and an empty DOM stays null.
				Assert.Null(designer.Model.Stages[1].DomString);
				stages.SelectedIndex = 0;
				// The code button follows the selected stage: it is disabled for Stage_0, which
				// has no code, and enabled for the stage that has code.
				Assert.False(designer.Get<Button>("btnStageCode").Enabled);
				stages.SelectedIndex = 1;
				Assert.True(designer.Get<Button>("btnStageCode").Enabled);
			}
		}

		/// <summary>
		/// Edits the dialog the handler opens and answers OK; true when the dialog is still open a
		/// moment later (it is then cancelled).
		/// </summary>
		static bool StaysOpenOnOk(DesignerHarness designer, string handler, Action<Form> edit)
		{
			bool stayedOpen = false;
			DesignerHarness.WithDialogs(() => designer.Click(handler), d => {
				edit(d);
				// A Windows Forms timer ticks on the UI thread, so it fires inside the modal
				// dialog's message loop after the OK has been handled. If the handler refused the
				// OK, the dialog is still visible at that moment.
				Timer later = new Timer() { Interval = 300 };
				later.Tick += (s, e) => {
					later.Dispose();
					stayedOpen = d.Visible;
					// Closes a dialog that stayed open, so the test cannot hang on it.
					d.DialogResult = DialogResult.Cancel;
				};
				later.Start();
				return DialogResult.OK;
			});
			return stayedOpen;
		}

		[Fact]
		public void StageEditorRefusesTheNameOfAnotherStage()
		{
			using (DesignerHarness designer = new DesignerHarness()) {
				CreateStages(designer, 1);
				Assert.True(StaysOpenOnOk(designer, "btnCreateStage_Click", d => Find<TextBox>(d, "txtName").Text = "Stage_0"));
				// The refused name is not taken, yet after the cancel the new stage stays in the
				// map under its default name Stage_1.
				Assert.Equal(new[] { "Stage_0", "Stage_1" }, designer.Model.Stages.Select(s => s.Name));
				Assert.Contains("already has a stage named \"Stage_0\"", designer.Messages.Texts.Single());
			}
		}

		[Fact]
		public void StageEditorRefusesADomThatIsNotXml()
		{
			using (DesignerHarness designer = new DesignerHarness()) {
				CreateStages(designer, 1);
				// The text is unclosed XML.
				Assert.True(StaysOpenOnOk(designer, "lbStages_DoubleClick", d => Find<TextBox>(d, "txtDom").Text = "<hierarchy><node"));
				Assert.Null(designer.Model.Stages[0].DomString);
				Assert.Contains("not an Android uiautomator dump", designer.Messages.Texts.Single());
			}
		}

		[Fact]
		public void DumpTypedIntoTheStageEditorGivesTapStepsOnTheStageImage()
		{
			using (DesignerHarness designer = new DesignerHarness()) {
				DesignerHarness.WithDialogs(() => designer.Click("btnCreateStage_Click"), d => {
					Find<ComboBox>(d, "cbType").SelectedItem = StageType.ANDROID;
					// The root bounds of 720 by 1280 become the stage's screen size. The child
					// node spans 72 to 360 across and 128 to 640 down.
					Find<TextBox>(d, "txtDom").Text = "<hierarchy><node bounds=\"[0,0][720,1280]\"><node text=\"Go\" bounds=\"[72,128][360,640]\" /></node></hierarchy>";
					return DialogResult.OK;
				});
				Assert.Equal(new Size(720, 1280), designer.Model.CurrentStage.ScreenSize);
				TreeView tree = designer.Get<TreeView>("tvAndroidDomWinTree");
				tree.SelectedNode = tree.Nodes[0].Nodes[0];
				DesignerHarness.WithDialogs(() => designer.Get<AndroidDomWinTree>("DomTree").ActionsMenu.Items["Tap"].PerformClick(), d => DialogResult.OK);
				// The node's 288 by 512 box at (72,128) is scaled by 500/720 across and 600/1280
				// down: 72 becomes 50, 128 becomes 60, 288 becomes 200 and 512 becomes 240.
				Assert.Equal(new Rectangle(50, 60, 200, 240), designer.Model.CurrentStage.Steps.Single().Bounds);
			}
		}

		[Fact]
		public void OptionsGoIntoTheModelOnOkAndNotOnCancel()
		{
			using (DesignerHarness designer = new DesignerHarness()) {
				DesignerHarness.WithDialogs(() => designer.Click("myMenu_opcoesDeExecucao_Click"), d => {
					FrmMapOptions options = (FrmMapOptions)d;
					Assert.Equal(85, Find<NumericUpDown>(d, "numSimilarityFactor").Value);
					options.SimilarityFactor = 70;
					Find<TextBox>(d, "txtRobotAuthor").Text = "Ana";
					Find<CheckBox>(d, "chkActivateNetworkLimitations").Checked = true;
					// The snapshot-key combo's index is the Keys value itself, which is stored in
					// mappingKey as a byte.
					Find<ComboBox>(d, "cbKey4Snapshot").SelectedIndex = (int)Keys.F9;
					return DialogResult.OK;
				});
				AIModel model = designer.Model;
				Assert.Equal(0.7f, model.ImageSimilarityFactor);
				Assert.Equal("Ana", model.RobotAuthor);
				Assert.True(model.ActivateNetworkLimitations);
				Assert.Equal((byte)Keys.F9, designer.Get<byte>("mappingKey"));

				// The hash of the saved content before a cancelled edit must be the same after it.
				int hash = model.CalculateHashCode();
				DesignerHarness.WithDialogs(() => designer.Click("myMenu_opcoesDeExecucao_Click"), d => {
					Find<TextBox>(d, "txtRobotAuthor").Text = "Bob";
					Find<TextBox>(d, "txtLogFolderPath").Text = "logs";
					Find<NumericUpDown>(d, "numNumRetry").Value = 9;
					Find<ComboBox>(d, "cbKey4Snapshot").SelectedIndex = (int)Keys.F2;
					return DialogResult.Cancel;
				});
				Assert.Equal(hash, model.CalculateHashCode());
				Assert.Null(model.LogFolderPath);
				Assert.Equal((byte)Keys.F9, designer.Get<byte>("mappingKey"));
			}
		}

		[Fact]
		public void GlobalSourceCodeChangeAsksForACompile()
		{
			using (DesignerHarness designer = new DesignerHarness()) {
				// Cleared first, so only the dialog can set it again.
				designer.Model.MustCompileCode = false;
				DesignerHarness.WithDialogs(() => designer.Click("menuGlobalsStepSourceCode_Click"), d => DialogResult.OK);
				// Pressing OK on unchanged code does not ask for a compile.
				Assert.False(designer.Model.MustCompileCode);
				Assert.Null(designer.Model.GlobalSourceCode);
				DesignerHarness.WithDialogs(() => designer.Click("menuGlobalsStepSourceCode_Click"), d => {
					Find<TextBox>(d, "txtSourceCode").Text = "static int N = 2;";
					return DialogResult.OK;
				});
				Assert.True(designer.Model.MustCompileCode);
				Assert.Equal("static int N = 2;", designer.Model.GlobalSourceCode);
			}
		}

		[Fact]
		public void RunSelectionListsStagesAndTheirSteps()
		{
			// The constructor needs the coin service instance to exist.
			AIModel model = new AIModel();
			for (int i = 0; i < 2; i++) {
				AIStage stage = new AIStage() { Name = "Stage_" + i };
				// Stage_i gets i+1 steps: Stage_0 has Step_0, and Stage_1 has Step_0 and Step_1.
				for (int j = 0; j <= i; j++) {
					stage.Steps.Add(new CtrlAction() { Name = $"Step_{j}" });
				}
				model.Stages.Add(stage);
			}
			using (FrmRunSelection selection = new FrmRunSelection(model)) {
				// The default range runs from the first step of the first stage to the last step
				// of the last stage.
				Assert.Equal(new[] { "Stage_0", "Step_0", "Stage_1", "Step_1" },
					new[] { selection.FromStageName, selection.FromStepName, selection.ToStageName, selection.ToStepName });
				// Picking another from-stage refills the step list with that stage's steps and
				// selects the first one.
				Find<ComboBox>(selection, "cbFromStage").SelectedIndex = 1;
				Assert.Equal(new object[] { "Step_0", "Step_1" }, Find<ComboBox>(selection, "cbFromStep").Items.Cast<object>());
				Assert.Equal("Step_0", selection.FromStepName);
			}
		}

		[Fact]
		public void WorkFoldersBecomeMenusOfTheirMaps()
		{
			// mru.ini lies beside the designer assembly and holds the work folders, one per line.
			string mru = Path.Combine(Path.GetDirectoryName(typeof(FrmDesigner).Assembly.Location), "mru.ini");
			string root = Path.Combine(Path.GetTempPath(), "albeza-work-" + Guid.NewGuid().ToString("N"));
			string[] folders = { Path.Combine(root, "Maps"), Path.Combine(root, "Other") };
			try {
				foreach (string folder in folders) {
					Directory.CreateDirectory(Path.Combine(folder, "sub"));
					// Each map file sits one folder down, so its menu item shows the path relative
					// to its work folder.
					File.WriteAllText(Path.Combine(folder, "sub", "login.aimap"), "<AIMap />");
				}
				using (DesignerHarness designer = new DesignerHarness()) {
					DesignerHarness.WithDialogs(() => designer.Click("SelectDirectoriesOfWorkMenuItem_Click"), d => {
						Find<ListBox>(d, "lbFolders").Items.AddRange(folders);
						return DialogResult.OK;
					});
					Assert.Equal(folders, File.ReadAllLines(mru));
					ToolStripMenuItem[] menus = designer.Get<MenuStrip>("menu").Items.OfType<ToolStripMenuItem>()
						.Where(m => "autoLoadStage".Equals(m.Tag)).ToArray();
					Assert.Equal(new[] { "Maps", "Other" }, menus.Select(m => m.Text));
					Assert.Equal(Path.Combine("sub", "login.aimap"), menus[0].DropDownItems[0].Text);

					Directory.Delete(folders[1], true);
					// Opening the drop-down of a folder that no longer exists removes that
					// folder's menu.
					designer.Call("RefreshStages_DropDown", menus[1], EventArgs.Empty);
					Assert.Equal(new[] { menus[0] }, designer.Get<MenuStrip>("menu").Items.OfType<ToolStripMenuItem>().Where(m => "autoLoadStage".Equals(m.Tag)));

					DesignerHarness.WithDialogs(() => designer.Click("SelectDirectoriesOfWorkMenuItem_Click"), d => {
						Find<ListBox>(d, "lbFolders").SelectedIndex = 0;
						Find<Button>(d, "btnRemove").PerformClick();
						return DialogResult.OK;
					});
					// Removing Maps in the dialog leaves the deleted Other folder in mru.ini,
					// because dropping its menu did not take it out of the file.
					Assert.Equal(new[] { folders[1] }, File.ReadAllLines(mru));
				}
			}
			finally {
				// Deletes the list file so other tests start with no work folders.
				File.Delete(mru);
				Directory.Delete(root, true);
			}
		}

		[Fact]
		public void AboutShowsTheProgramVersion()
		{
			using (DesignerHarness designer = new DesignerHarness()) {
				string shown = null;
				DesignerHarness.WithDialogs(() => designer.Click("sobreToolStripMenuItem_Click"), d => {
					shown = Find<Label>(d, "lblProduct").Text + " " + Find<Label>(d, "lblVersion").Text;
					return DialogResult.OK;
				});
				Assert.Equal("AlbeZa - Intelligent map designer Version " + typeof(FrmAbout).Assembly.GetName().Version, shown);
			}
		}
	}
}
