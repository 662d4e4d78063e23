/*
 * Tests the map designer's start-up: the default window title, the licence refusing bad tokens,
 * and a saved map opened with the run flag carrying out its first step as soon as the designer
 * opens.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AiMap.Designer.Entity;
using DorbeZo.Tools.AlbeZa.App.Licence;
using DorbeZo.Tools.AlbeZa.Model;
using Xunit;

namespace AlbeZa.Tests {
	public class StartTests
	{
		[Fact]
		public void NewDesignerShowsTheNewMapTitleForAnAdministrator()
		{
			using (DesignerHarness designer = new DesignerHarness()) {
				Assert.Equal("NewMap - Intelligent map designer [Administrator]", designer.Form.Text);
			}
		}

		[Fact]
		public void LicenceRefusesATokenThatIsNotValid()
		{
			LicenceHandler licence = new LicenceHandler();
			// Both a non-empty token that does not fit this machine and the empty string must be
			// refused.
			Assert.False(licence.Validate("bm90IGEgdG9rZW4gZm9yIHRoaXMgbWFjaGluZQ=="));
			Assert.False(licence.Validate(""));
		}

		[Fact]
		public void MapGivenWithRunIsRunWhenTheDesignerOpens()
		{
			AIModel map = new AIModel() { RobotAuthor = "Ana" };
			AIStage stage = new AIStage() { Name = "Stage_0", Screen = ScreenCapture.Capture(), ParentMap = map };
			stage.Steps.Add(new CtrlAction() { Name = "Step_0", Bounds = new Rectangle(200, 150, 40, 20), ParentStage = stage });
			map.Stages.Add(stage);
			// A fresh GUID file name in the temp folder stops test runs from clashing over one
			// file.
			string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".aimap");
			map.SaveModel(path, "aimap");
			// The cursor starts at the origin, so any later position must come from running the
			// map.
			Cursor.Position = Point.Empty;
			DesignerHarness opened = null;
			// Every dialog shown during construction is answered OK, so start-up never waits for a
			// user.
			DesignerHarness.WithDialogs(() => opened = new DesignerHarness(path, true), dialog => DialogResult.OK);
			using (DesignerHarness designer = opened) {
				// The step runs at the centre of its bounds: 200+40/2=220 and 150+20/2=160.
				Assert.Equal(new Point(220, 160), Cursor.Position);
				Assert.Equal("Stage_0: Executing Step_0", designer.Get<ToolStripMenuItem>("executionProcess").Text);
			}
		}
	}
}
