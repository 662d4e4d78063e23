/*
 * Tests for saving, reloading and editing a map. BuildMap makes a two-stage map: a CANVAS stage
 * with a screen image and offset steps, and an ANDROID stage with a DOM string, screen size and
 * source code. Each saved format is opened through the designer and checked field by field. Other
 * tests check the save rules, the change hash that drives the close prompt, and stage and offset
 * editing.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AiMap.Designer.Entity;
using DorbeZo.Tools.AlbeZa.Model;
using Xunit;

namespace AlbeZa.Tests {
	public class ModelTests
	{
		/// <summary>
		/// A one-node UI hierarchy kept as a const, so the ANDROID stage's DOM string can be
		/// compared exactly after reload.
		/// </summary>
		const string Dom = "<hierarchy><node text=\"OK\" bounds=\"[0,0][1080,1920]\" /></hierarchy>";

		static string TempFile(string extension)
		{
			return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);
		}

		static CtrlAction Step(AIStage stage, string name, Rectangle bounds, string value)
		{
			CtrlAction step = new CtrlAction() { Name = name, Bounds = bounds, Value = value, ParentStage = stage };
			stage.Steps.Add(step);
			return step;
		}

		static AIModel BuildMap()
		{
			AIModel map = new AIModel() { Name = "NewMap", RobotAuthor = "Ana", CsvFilePath = "data.csv", ImageSimilarityFactor = 0.7f };
			Bitmap screen = new Bitmap(40, 30);
			// One red pixel on a blank bitmap shows the image survives saving without loss.
			screen.SetPixel(3, 4, Color.Red);
			AIStage canvas = new AIStage() { Name = "Login", Type = StageType.CANVAS, Screen = screen, ScreenSize = screen.Size, ParentMap = map };
			// Bounds (1, 2, 10, 8) have centre (6, 6); with offset (2, -1) the action point is (8,
			// 5), as asserted after reload.
			Step(canvas, "User", new Rectangle(1, 2, 10, 8), "ana").Offset = new Point(2, -1);
			Step(canvas, "Pass", new Rectangle(5, 12, 10, 8), "secret").EvidenceTitle = "Password typed";
			AIStage android = new AIStage() { Name = "Home", Type = StageType.ANDROID, DomString = Dom, ScreenSize = new Size(1080, 1920), SourceCode = "stage.Name = stage.Name;", ParentMap = map };
			Step(android, "Tap-0", new Rectangle(20, 20, 5, 5), "7").ActionName = "Tap";
			map.Stages.Add(canvas);
			map.Stages.Add(android);
			return map;
		}

		[Theory]
		[InlineData(".aimap", "aimap")]
		[InlineData(".ocv", ".OCV")]
		public void SavedMapLoadsBackIntoTheDesignerUnchanged(string extension, string format)
		{
			string path = TempFile(extension);
			BuildMap().SaveModel(path, format);
			using (DesignerHarness designer = new DesignerHarness(path)) {
				AIModel map = designer.Model;
				// On load the map name is taken from the file name, not the "NewMap" it was saved
				// with.
				Assert.Equal(Path.GetFileNameWithoutExtension(path), map.Name);
				Assert.StartsWith(map.Name + " - Intelligent map designer", designer.Form.Text);
				Assert.Equal(new[] { "Login", "Home" }, designer.Get<ListBox>("lbStages").Items.Cast<string>());
				Assert.Equal(new[] { "User", "Pass" }, designer.Get<ListBox>("lbSteps").Items.Cast<string>());
				Assert.Equal("Ana", map.RobotAuthor);
				Assert.Equal(0.7f, map.ImageSimilarityFactor);
				Assert.Equal("data.csv", map.CsvFilePath);
				AIStage login = map.Stages[0];
				Assert.Equal(Color.Red.ToArgb(), login.Screen.GetPixel(3, 4).ToArgb());
				Assert.Equal(new Rectangle(1, 2, 10, 8), login.Steps[0].Bounds);
				Assert.Equal(new Point(2, -1), login.Steps[0].Offset);
				Assert.Equal(new Point(8, 5), login.Steps[0].ActionPoint);
				Assert.Equal("secret", login.Steps[1].Value);
				Assert.Equal("Password typed", login.Steps[1].EvidenceTitle);
				AIStage home = map.Stages[1];
				Assert.Equal(StageType.ANDROID, home.Type);
				Assert.Equal(Dom, home.DomString);
				Assert.Equal(new Size(1080, 1920), home.ScreenSize);
				Assert.Equal("Tap", home.Steps[0].ActionName);
				Assert.Same(home, home.Steps[0].ParentStage);

				FormClosingEventArgs closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
				// Right after loading, the map matches its recorded hash, so closing asks nothing.
				designer.Call("FrmDesigner_FormClosing", designer.Form, closing);
				Assert.Empty(designer.Messages.Texts);

				// Moving one step by 5 pixels changes the hash. Cancel on the prompt must set
				// closing.Cancel, which keeps the form open.
				login.Steps[0].Left += 5;
				designer.Messages.Answer = DialogResult.Cancel;
				designer.Call("FrmDesigner_FormClosing", designer.Form, closing);
				Assert.Equal("The map was changed. Do you want to save it before closing?", designer.Messages.Texts.Single());
				Assert.True(closing.Cancel);
			}
		}

		[Fact]
		public void SaveIsRefusedWithoutAnAuthor()
		{
			using (DesignerHarness designer = new DesignerHarness()) {
				designer.Click("btnSaveAs_Click");
				Assert.Equal("Please, define the robot author in the execution options before saving the map.", designer.Messages.Texts.Single());
			}
		}

		[Fact]
		public void SaveWritesToTheMapPathAndRecordsTheHash()
		{
			string path = TempFile(".aimap");
			using (DesignerHarness designer = new DesignerHarness()) {
				designer.Model.RobotAuthor = "Ana";
				// Without a ModelPath the save opens a file dialog. Cancelling it must save
				// nothing and show no message.
				DesignerHarness.WithDialogs(() => designer.Click("btnSaveAs_Click"), d => DialogResult.Cancel);
				Assert.Empty(designer.Messages.Texts);
				designer.Model.ModelPath = path;
				designer.Click("btnSaveAs_Click");
				Assert.Equal("Map was succesfully saved.", designer.Messages.Texts.Single());
				// After a successful save the designer's private HashCode holds the map's current
				// hash. The close prompt compares against this value.
				Assert.Equal(designer.Model.CalculateHashCode(), designer.Get<int>("HashCode"));
				AIModel reopened = new AIModel();
				reopened.OpenModel(path);
				Assert.Equal("Ana", reopened.RobotAuthor);
			}
		}

		[Fact]
		public void HashFollowsEverySavedChange()
		{
			AIModel map = BuildMap();
			int before = map.CalculateHashCode();
			map.Stages[1].Steps[0].Value = "8";
			Assert.NotEqual(before, map.CalculateHashCode());
			// Restoring the value restores the hash, so the hash depends only on content. The
			// screen pixels are part of it too.
			map.Stages[1].Steps[0].Value = "7";
			Assert.Equal(before, map.CalculateHashCode());
			map.Stages[0].Screen.SetPixel(0, 0, Color.Blue);
			Assert.NotEqual(before, map.CalculateHashCode());
		}

		[Fact]
		public void UnknownSaveFormatIsRefused()
		{
			Assert.Throws<ArgumentException>(() => BuildMap().SaveModel(TempFile(".txt"), "txt"));
		}

		[Fact]
		public void StageMovesUpAndOffsetsReturnToTheCentre()
		{
			AIModel map = BuildMap();
			// Index 1 swaps with index 0.
			map.MoveStageUp(1);
			Assert.Equal(new[] { "Home", "Login" }, map.Stages.Select(s => s.Name));
			map.SetAllOffsetTo00();
			CtrlAction user = map.GetStage("Login").Steps[0];
			// With the offset at (0, 0), the action point and the offset control's centre both
			// match the step's own centre.
			Assert.Equal(user.Center, user.ActionPoint);
			Assert.Equal(user.Center, user.OffSetControl.Center);
		}
	}
}
