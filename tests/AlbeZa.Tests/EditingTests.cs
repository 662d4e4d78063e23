/*
 * UI tests for editing in the designer: moving, copying and dragging stages and steps, full-screen
 * mode, pasting Android uiautomator dumps, turning DOM nodes into tap steps, and the gray working
 * image. Dump describes a 1000 by 1200 screen with a single button at [100,200][300,400]; scaled
 * to the designer's 500 by 600, that button becomes Rectangle(50,100,100,100). The XPath rules and
 * the bounds scaling are also tested directly on AndroidDomElement and AndroidDomWinTree.
 */
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using AiMap.Designer.Entity;
using AiMap.DorbeZo.UI.AndroidDom;
using AiMap.DorbeZo.UI.Designer;
using DorbeZo.Tools.AlbeZa.Model;
using Xunit;

namespace AlbeZa.Tests {
	public class EditingTests
	{
		/// <summary>
		/// uiautomator writes bounds as [left,top][right,bottom], so the root gives a screen size
		/// of 1000 by 1200.
		/// </summary>
		const string Dump = "<?xml version='1.0' encoding='UTF-8' standalone='yes' ?><hierarchy rotation=\"0\"><node class=\"android.widget.FrameLayout\" bounds=\"[0,0][1000,1200]\">"
			+ "<node text=\"OK\" resource-id=\"app:id/ok\" class=\"android.widget.Button\" bounds=\"[100,200][300,400]\" /></node></hierarchy>";

		static void Create(DesignerHarness d, string handler)
		{
			DesignerHarness.WithDialogs(() => d.Click(handler), f => DialogResult.OK);
		}

		static string[] Items(DesignerHarness d, string list) => d.Get<ListBox>(list).Items.Cast<string>().ToArray();

		[Fact]
		public void StepsAndStagesMoveUpInListAndModelTogether()
		{
			using (DesignerHarness d = new DesignerHarness()) {
				Create(d, "btnCreateStage_Click");
				Create(d, "btnCreateStep_Click");
				Create(d, "btnCreateStep_Click");
				// Selects Step_1 so that moving it up swaps the two steps.
				d.Get<ListBox>("lbSteps").SelectedIndex = 1;
				d.Click("btnStepUp_Click");
				Assert.Equal(new[] { "Step_1", "Step_0" }, d.Model.CurrentStage.Steps.Select(s => s.Name));
				Assert.Equal(new[] { "Step_1", "Step_0" }, Items(d, "lbSteps"));
				Create(d, "btnCreateStage_Click");
				// The stage created last is the current one, so Stage_1 moves above Stage_0.
				d.Click("btnStageUp_Click");
				Assert.Equal(new[] { "Stage_1", "Stage_0" }, d.Model.Stages.Select(s => s.Name));
				Assert.Equal(new[] { "Stage_1", "Stage_0" }, Items(d, "lbStages"));
			}
		}

		static void Drag(DesignerHarness d, IDataObject data, int x, int y, int toX, int toY)
		{
			// The step moves by the distance between the DragEnter point and the DragOver point:
			// going from (10,20) to (15,30) shifts it by (5,10).
			d.Call("UtilControl_DragEnter", d.Form, new DragEventArgs(data, 0, x, y, DragDropEffects.All, DragDropEffects.None));
			d.Call("UtilControl_DragOver", d.Form, new DragEventArgs(data, 0, toX, toY, DragDropEffects.All, DragDropEffects.None));
		}

		[Fact]
		public void DraggedStepMovesWithItsMarkerAndTextFromAnotherProgramMovesNothing()
		{
			using (DesignerHarness d = new DesignerHarness()) {
				Create(d, "btnCreateStage_Click");
				Create(d, "btnCreateStep_Click");
				CtrlAction step = d.Model.CurrentStage.Steps[0];
				Point at = step.Location, markerAt = step.OffSetControl.Location;
				Drag(d, new DataObject(step), 10, 20, 15, 30);
				Assert.Equal(new Point(at.X + 5, at.Y + 10), step.Location);
				Assert.Equal(new Point(markerAt.X + 5, markerAt.Y + 10), step.OffSetControl.Location);
				// Text from another program is not a step, so this drag moves nothing.
				Drag(d, new DataObject(DataFormats.Text, "dragged text"), 15, 30, 40, 60);
				Assert.Equal(new Point(at.X + 5, at.Y + 10), step.Location);
			}
		}

		[Fact]
		public void DoubleClickOnAStepTurnsFullScreenOnAndOnlyOkRenamesIt()
		{
			using (DesignerHarness d = new DesignerHarness()) {
				d.Form.Show();
				Create(d, "btnCreateStage_Click");
				Create(d, "btnCreateStep_Click");
				CtrlAction step = d.Model.CurrentStage.Steps[0];
				foreach (DialogResult answer in new[] { DialogResult.Cancel, DialogResult.OK }) {
					// A left press with a click count of 2 acts as a double-click on the step and
					// opens its editor.
					DesignerHarness.WithDialogs(() => d.Get<StepManager>("StepsCtrl").ControlAction_MouseDown(step, new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0)), f => {
						f.Controls["txtName"].Text = "Login";
						return answer;
					});
					// Cancel keeps Step_0; OK renames the step to Login.
					Assert.Equal(answer == DialogResult.OK ? "Login" : "Step_0", Items(d, "lbSteps")[0]);
				}
				// The double-click also switched the designer to full screen, which collapses the
				// left panel.
				Assert.True(d.Get<SplitContainer>("splitContainer1").Panel1Collapsed);
			}
		}

		[Fact]
		public void FullScreenTogglesMenuAndSidePanelsBack()
		{
			using (DesignerHarness d = new DesignerHarness()) {
				d.Form.Show();
				d.Click("fullScreenToolStripMenuItem_Click");
				Assert.False(d.Get<MenuStrip>("menu").Visible);
				Assert.True(d.Get<SplitContainer>("splitContainer1").Panel1Collapsed);
				Assert.True(d.Get<SplitContainer>("splitContainer2").Panel2Collapsed);
				d.Click("fullScreenToolStripMenuItem_Click");
				Assert.True(d.Get<MenuStrip>("menu").Visible);
				Assert.False(d.Get<SplitContainer>("splitContainer1").Panel1Collapsed);
				Assert.False(d.Get<SplitContainer>("splitContainer2").Panel2Collapsed);
			}
		}

		[Fact]
		public void PastedPlainDumpMakesTheStageAndroidAndCopiedDomPastesIntoAnother()
		{
			using (DesignerHarness d = new DesignerHarness()) {
				Create(d, "btnCreateStage_Click");
				Clipboard.SetText(Dump);
				d.Click("pasteDomMenuItem_Click");
				AIStage first = d.Model.CurrentStage;
				Assert.Equal(StageType.ANDROID, first.Type);
				Assert.Equal(new Size(1000, 1200), first.ScreenSize);
				// An Android stage shows the DOM panel, and its tree holds one root node.
				Assert.False(d.Get<SplitContainer>("splitContainer2").Panel2Collapsed);
				Assert.Single(d.Get<TreeView>("tvAndroidDomWinTree").Nodes);
				d.Click("copyDomMenuItem_Click");
				Create(d, "btnCreateStage_Click");
				// Cleared so that the pasted DOM has to supply the size again.
				d.Model.CurrentStage.ScreenSize = Size.Empty;
				d.Click("pasteDomMenuItem_Click");
				Assert.Equal(new Size(1000, 1200), d.Model.CurrentStage.ScreenSize);
				Assert.Equal(first.DomString, d.Model.CurrentStage.DomString);
			}
		}

		[Fact]
		public void TapOnADomNodeMakesAStepOnItsScaledBoundsWithItsXPath()
		{
			using (DesignerHarness d = new DesignerHarness()) {
				Create(d, "btnCreateStage_Click");
				Clipboard.SetText(Dump);
				d.Click("pasteDomMenuItem_Click");
				TreeView tree = d.Get<TreeView>("tvAndroidDomWinTree");
				tree.SelectedNode = tree.Nodes[0].Nodes[0];
				DesignerHarness.WithDialogs(() => d.Get<AndroidDomWinTree>("DomTree").ActionsMenu.Items["Tap"].PerformClick(), f => DialogResult.OK);
				CtrlAction step = d.Model.CurrentStage.Steps.Single();
				// Tap steps are named after the action plus a counter that starts at 0.
				Assert.Equal("Tap-0", step.Name);
				// The button's box from (100,200) to (300,400) is halved both ways: 500/1000
				// across and 600/1200 down.
				Assert.Equal(new Rectangle(50, 100, 100, 100), step.Bounds);
				// The resource-id is preferred, quoted in single quotes.
				Assert.Equal("//*[@resource-id='app:id/ok']", step.SeLocatorString);
			}
		}

		[Fact]
		public void CopiedStagePastesWithItsStepsUnderAnUnusedName()
		{
			using (DesignerHarness d = new DesignerHarness()) {
				Create(d, "btnCreateStage_Click");
				Create(d, "btnCreateStep_Click");
				d.Click("CopyAllStagesActionsToClipBoard");
				d.Click("PastAllStagesActionsFromClipBoard");
				// The copy is pasted as Stage_0_1 because Stage_0 is already taken, and it becomes
				// the current stage.
				Assert.Equal(new[] { "Stage_0", "Stage_0_1" }, Items(d, "lbStages"));
				Assert.Equal("Step_0", d.Model.Stages[1].Steps.Single().Name);
				Assert.Same(d.Model.Stages[1], d.Model.CurrentStage);
			}
		}

		[Fact]
		public void CtrlCAndCtrlVOnTheStepListPasteTheStepUnderAnUnusedName()
		{
			using (DesignerHarness d = new DesignerHarness()) {
				Create(d, "btnCreateStage_Click");
				Create(d, "btnCreateStep_Click");
				ListBox steps = d.Get<ListBox>("lbSteps");
				steps.SelectedIndex = 0;
				// OnKeyDown is protected, so it is called by reflection to raise KeyDown the way a
				// typed key would.
				MethodInfo keyDown = typeof(ListBox).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic);
				keyDown.Invoke(steps, new object[] { new KeyEventArgs(Keys.Control | Keys.C) });
				keyDown.Invoke(steps, new object[] { new KeyEventArgs(Keys.Control | Keys.V) });
				Assert.Equal(new[] { "Step_0", "Step_0_1" }, d.Model.CurrentStage.Steps.Select(s => s.Name));
				Assert.Equal(new[] { "Step_0", "Step_0_1" }, Items(d, "lbSteps"));
			}
		}

		[Fact]
		public void WorkingAreaIsAGrayCopyOfTheScreenOnlyWhileBuildImageIsChecked()
		{
			using (DesignerHarness d = new DesignerHarness()) {
				Create(d, "btnCreateStage_Click");
				Bitmap red = new Bitmap(40, 30);
				using (Graphics g = Graphics.FromImage(red)) g.Clear(Color.Red);
				d.Get<StageManager>("StagesCtrl").CopyImageToClipBoard(red);
				d.Call("p_KeyDown", d.Form, new KeyEventArgs(Keys.Control | Keys.V));
				Panel area = d.Get<Panel>("panelDrawing");
				// Pure red turns gray through its 0.299 luma weight: 0.299 × 255 ≈ 76.
				Assert.Equal(Color.FromArgb(76, 76, 76), ((Bitmap)area.BackgroundImage).GetPixel(5, 5));
				// The receiving picture box takes on the pasted image's size.
				Assert.Equal(new Size(40, 30), d.Get<PictureBox>("pToRecv").Size);
				d.Get<ToolStripMenuItem>("buildWorkingSceneMode").Checked = false;
				d.Click("buildWorkingSceneMode_Click");
				// With build mode off, the working area shows the stage's own screen object rather
				// than a copy.
				Assert.Same(d.Model.CurrentStage.Screen, area.BackgroundImage);
			}
		}

		[Fact]
		public void CopyImageOfAnEmptyMapSaysThereAreNoStages()
		{
			using (DesignerHarness d = new DesignerHarness()) {
				d.Click("copyImageMenuItem_Click");
				Assert.Equal(new[] { "There are no stages in the map." }, d.Messages.Texts);
			}
		}

		[Fact]
		public void XPathTakesResourceIdThenTextThenContentDescThenPosition()
		{
			// The last child of hierarchy is the second node, and its four children each test one
			// rule.
			XElement dom = XElement.Parse("<hierarchy><node/><node><node resource-id=\"it's\" text=\"a\"/><node text=\"a\" content-desc=\"d\"/><node content-desc=\"d\"/><node/></node></hierarchy>");
			string[] criteria = dom.Elements().Last().Elements().Select(n => new AndroidDomElement(n).AlbeZaPythonCriteria).ToArray();
			// Resource-id beats text, and text beats content-desc. A node with none of them gets
			// its 1-based path, here the 4th node under the 2nd. A value that contains an
			// apostrophe is quoted with double quotes.
			Assert.Equal(new[] { "//*[@resource-id=\"it's\"]", "//*[@text='a']", "//*[@content-desc='d']", "/hierarchy/node[2]/node[4]" }, criteria);
		}

		[Fact]
		public void BoundsStayUnscaledWhenEitherSizeIsEmpty()
		{
			AndroidDomWinTree tree = new AndroidDomWinTree("t", new TreeView(), new PictureBox(), new PropertyGrid());
			Rectangle bounds = new Rectangle(100, 200, 200, 200);
			tree.ScaledScreenSize = new Size(500, 600);
			// When the source size is empty, the bounds come back unchanged.
			tree.LoadAndroidDom(Dump, Size.Empty);
			Assert.Equal(bounds, tree.ObtainScaledBounds(bounds));
			tree.ScaledScreenSize = Size.Empty;
			tree.LoadAndroidDom(Dump, new Size(1000, 1200));
			// When the display size is empty, the bounds also stay unscaled.
			Assert.Equal(bounds, tree.ObtainScaledBounds(bounds));
		}
	}
}
