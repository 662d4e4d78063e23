/*
 * Tests for running maps: running steps, the run kinds that pick a range of steps, replay from a
 * CSV file, stage source code, and the pause key. Desktop runs move the real cursor, and key
 * presses are sent with xdotool, so these tests need a live X display. AddStage names stages
 * Stage_N by their index and steps Step_i, and several tests check run order through these names
 * in the map's OnStepFinished and OnDataRowFinished events.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AiMap.Designer.Entity;
using DorbeZo.Tools.AlbeZa.Model;
using Xunit;

namespace AlbeZa.Tests {
	public class RunTests
	{
		static AIStage AddStage(AIModel map, StageType type, Bitmap screen, params Rectangle[] steps)
		{
			// A null screen gives Size.Empty, for runs that never compare the screen.
			AIStage stage = new AIStage() { Name = "Stage_" + map.Stages.Count, Type = type, Screen = screen, ScreenSize = screen?.Size ?? Size.Empty, ParentMap = map };
			for (int i = 0; i < steps.Length; i++) {
				stage.Steps.Add(new CtrlAction() { Name = "Step_" + i, Bounds = steps[i], ParentStage = stage });
			}
			map.Stages.Add(stage);
			return stage;
		}

		static void Run(string program, string arguments)
		{
			// The exit code is not checked; the tests only need the tool to have finished.
			Process.Start(new ProcessStartInfo(program, arguments) { UseShellExecute = false }).WaitForExit();
		}

		[Fact]
		public void RunClicksEachStepOnTheScreenInOrder()
		{
			using (DesignerHarness designer = new DesignerHarness()) {
				// The stage image is taken from the screen as it is now, so the screen check
				// before each step passes.
				AddStage(designer.Model, StageType.CANVAS, ScreenCapture.Capture(), new Rectangle(100, 100, 40, 20), new Rectangle(300, 200, 40, 20));
				List<Point> clicks = new List<Point>();
				designer.Model.OnStepFinished += (stage, step) => clicks.Add(Cursor.Position);
				designer.Click("btnRunMap_Click");
				Assert.Empty(designer.Messages.Texts);
				// Each click lands on the centre of the step's bounds: (100 + 20, 100 + 10) =
				// (120, 110) and (320, 210).
				Assert.Equal(new[] { new Point(120, 110), new Point(320, 210) }, clicks);
			}
		}

		[Fact]
		public void ARunOfANewMapShowsTheStepBeingExecuted()
		{
			using (DesignerHarness designer = new DesignerHarness()) {
				designer.Click("newMapMenuItem_Click");
				AddStage(designer.Model, StageType.CANVAS, null, new Rectangle(10, 10, 40, 20));
				designer.Model.ExecuteAll(false);
				Assert.Equal("Stage_0: Executing Step_0", designer.Get<ToolStripItem>("executionProcess").Text);
			}
		}

		[Fact]
		public void AReplicationThatEndsWellLeavesThePauseKeyUnarmed()
		{
			using (DesignerHarness designer = new DesignerHarness()) {
				string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "albeza-runs-" + Guid.NewGuid().ToString("N"))).FullName;
				// The CSV has the step name as its header and one data row. The replay writes that
				// row's value into Step_0.
				File.WriteAllLines(Path.Combine(folder, "map.csv"), new[] { "Step_0", "one" });
				designer.Model.ModelPath = Path.Combine(folder, "map.aimap");
				AddStage(designer.Model, StageType.CANVAS, null, new Rectangle(10, 10, 40, 20));
				DesignerHarness.WithDialogs(() => {
					designer.Click("replicateToolStripMenuItem_Click");
					// Replication runs on tReplicationThread; pumping messages lets it finish and
					// lets its final dialog, answered OK, close.
					while (designer.Get<Thread>("tReplicationThread").IsAlive) {
						Application.DoEvents();
						Thread.Sleep(10);
					}
				}, box => DialogResult.OK);
				Assert.Equal("one", designer.Model.Stages[0].Steps[0].Value);
				// After a replay that ends well the Print key is no longer armed, so a press must
				// not turn on PauseExecution.
				Run("xdotool", "keydown Print sleep 0.05 keyup Print");
				Thread.Sleep(200);
				Assert.False(designer.Model.PauseExecution);
			}
		}

		[Fact]
		public void RunStopsNamingStageAndStepWhenTheScreenUnderTheStepChanged()
		{
			using (DesignerHarness designer = new DesignerHarness()) {
				Bitmap screen = ScreenCapture.Capture();
				using (Graphics g = Graphics.FromImage(screen)) {
					// Painting over the second step's area on the stored image makes the live
					// screen differ there, so the run stops at that step.
					g.FillRectangle(Brushes.Red, 300, 200, 40, 20);
				}
				AddStage(designer.Model, StageType.CANVAS, screen, new Rectangle(100, 100, 40, 20), new Rectangle(300, 200, 40, 20));
				int finished = 0;
				designer.Model.OnStepFinished += (stage, step) => finished++;
				designer.Click("btnRunMap_Click");
				// Only the first step finished before the run stopped.
				Assert.Equal(1, finished);
				Assert.Contains("Stage 'Stage_0', step 'Step_1'", designer.Messages.Texts.Single());
			}
		}

		[Fact]
		public void EachRunKindRunsExactlyItsSteps()
		{
			AIModel map = new AIModel();
			for (int i = 0; i < 3; i++) {
				AddStage(map, StageType.CANVAS, null, new Rectangle(10, 10, 40, 20), new Rectangle(60, 10, 40, 20));
			}
			List<string> ran = new List<string>();
			map.OnStepFinished += (stage, step) => ran.Add(stage.Name + "." + step.Name);
			Func<Action, string> run = action => {
				ran.Clear();
				action();
				return string.Join(" ", ran);
			};
			// Both ends are inclusive and the range crosses stage boundaries.
			Assert.Equal("Stage_0.Step_1 Stage_1.Step_0", run(() => map.ExecuteFromTo("Stage_0", "Step_1", "Stage_1", "Step_0")));
			// true runs only the given stage. false runs every stage before it and the stage
			// itself.
			Assert.Equal("Stage_1.Step_0 Stage_1.Step_1", run(() => map.ExecuteOnlyThisStage(map.Stages[1], true)));
			Assert.Equal("Stage_0.Step_0 Stage_0.Step_1 Stage_1.Step_0 Stage_1.Step_1", run(() => map.ExecuteOnlyThisStage(map.Stages[1], false)));
			Assert.Equal("Stage_1.Step_0 Stage_1.Step_1 Stage_2.Step_0 Stage_2.Step_1", run(() => map.ExecuteFromStage(map.Stages[1])));
			Assert.Equal("Stage_2.Step_0", run(() => map.ExecuteOnlyThisStep(map.Stages[2], map.Stages[2].Steps[0])));
			// Setting cancel on Step_1 stops the whole run, not just that step; this is why only
			// Stage_0.Step_0 runs.
			map.OnStepInitializing += (AIStage stage, CtrlAction step, ref bool handled, ref bool cancel, ref bool noEvidence) => cancel = step.Name == "Step_1";
			Assert.Equal("Stage_0.Step_0", run(() => map.ExecuteAll(true)));
		}

		[Fact]
		public void ReplicationTapsAtDeviceCoordinatesAndReturnsTheFailedRow()
		{
			string folder = Path.Combine(Path.GetTempPath(), "albeza-runs-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			string adb = Path.Combine(folder, "adb"), log = Path.Combine(folder, "adb.log");
			// The fake adb logs its arguments and fails only when the fourth one is "bad". For
			// "shell input text bad" that is the typed text, so only the second data row fails.
			File.WriteAllText(adb, "#!/bin/sh\necho \"$*\" >> '" + log + "'\n[ \"$4\" != bad ]\n");
			Run("chmod", "+x " + adb);
			File.WriteAllLines(Path.Combine(folder, "map.csv"), new[] { "Step_0", "one", "bad", "three" });
			AIModel map = new AIModel() { ModelPath = Path.Combine(folder, "map.aimap") };
			AIStage stage = AddStage(map, StageType.ANDROID, new Bitmap(540, 960), new Rectangle(250, 470, 40, 20));
			// The stored image is 540 × 960 but the device is 1080 × 1920, so the step centre
			// (270, 480) is scaled by 2 to the tap point (540, 960).
			stage.ScreenSize = new Size(1080, 1920);
			stage.Steps[0].ComplementaryDomActionName = "SendKeys";
			List<int> rows = new List<int>();
			// Packs each event as row * 10 + total, so 13, 23, 33 means rows 1 to 3 of 3.
			map.OnDataRowFinished += (row, total) => rows.Add(row * 10 + total);
			// AdbPath is static, so the finally restores it even when the replay throws.
			string oldAdb = AndroidController.AdbPath;
			AndroidController.AdbPath = adb;
			List<Exception> errors;
			try {
				errors = map.ExecuteWithCsvFile();
			}
			finally {
				AndroidController.AdbPath = oldAdb;
			}
			Assert.Equal(new[] { 13, 23, 33 }, rows);
			// A failed row does not stop the replay. Its exception is returned with a key naming
			// the row, stage and step.
			Assert.Equal("Row 2, Stage_0, Step_0", Assert.Single(errors).Data.Keys.Cast<string>().Single());
			string tap = "shell input tap 540 960";
			Assert.Equal(new[] { tap, "shell input text one", tap, "shell input text bad", tap, "shell input text three" }, File.ReadAllLines(log));
			// The last row's value stays in the step after the replay.
			Assert.Equal("three", stage.Steps[0].Value);
		}

		[Fact]
		public void StageCodeRunsAtItsStageAndASyntaxErrorStopsTheRun()
		{
			using (DesignerHarness designer = new DesignerHarness()) {
				AIStage stage = AddStage(designer.Model, StageType.CANVAS, null, new Rectangle(10, 10, 40, 20));
				// Stage code sees the map and the stage as map and stage, and runs when its stage
				// runs.
				stage.SourceCode = "map.RobotAuthor = stage.Name + \" code\";";
				designer.Model.ExecuteAll(false);
				Assert.Equal("Stage_0 code", designer.Model.RobotAuthor);
				stage.SourceCode = "int x = ;";
				designer.Model.MustCompileCode = true;
				int finished = 0;
				designer.Model.OnStepFinished += (s, step) => finished++;
				designer.Click("btnRunMap_Click");
				Assert.Equal(0, finished);
				// With MustCompileCode set, the compile error stops the run before any step and
				// names the stage and the line.
				Assert.Contains("\nStage_0 line 1: CS1525", designer.Messages.Texts.Single());
			}
		}

		[Fact]
		public void EachPressOfTheArmedKeyIsSeenOnce()
		{
			AIModel map = new AIModel();
			// Arms the Print key, whose virtual key code is Keys.Snapshot, as the pause key.
			map.KeyboardController.KeyPauseInit((byte)Keys.Snapshot);
			bool ruler = false;
			// Before any press, the check says to continue.
			Assert.True(map.KeyboardController.KeyPauseCheckIfContinue(ref ruler));
			Run("xdotool", "keydown Print sleep 0.05 keyup Print");
			Run("xdotool", "keydown shift+Print sleep 0.05 keyup shift+Print");
			Thread.Sleep(200);
			// The two presses are reported by two separate checks. The plain press returns false
			// with ruler false, the shift press returns false with ruler true, and once no press
			// is pending the check returns true again.
			Assert.False(map.KeyboardController.KeyPauseCheckIfContinue(ref ruler));
			Assert.False(ruler);
			Assert.False(map.KeyboardController.KeyPauseCheckIfContinue(ref ruler));
			Assert.True(ruler);
			Assert.True(map.KeyboardController.KeyPauseCheckIfContinue(ref ruler));
		}

		[Fact]
		public void MappingKeyCapturesTheScreenIntoTheSelectedStageOnly()
		{
			using (DesignerHarness designer = new DesignerHarness()) {
				designer.Click("mappingKeyMenuItem_Click");
				string warning = null;
				Action pressAndWait = () => {
					Run("xdotool", "keydown Print sleep 0.05 keyup Print");
					// Pumps messages for 20 × 50 ms = 1 s so the key handler and any dialog it
					// opens can run.
					for (int i = 0; i < 20; i++) {
						Application.DoEvents();
						Thread.Sleep(50);
					}
				};
				DesignerHarness.WithDialogs(pressAndWait, box => {
					warning = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
					return DialogResult.OK;
				});
				Assert.Equal("Select a stage before capturing the screen.", warning);
				designer.Call("CreateStage");
				pressAndWait();
				// Once a stage exists, the capture fills it with an image the size of the primary
				// screen.
				Assert.Equal(Screen.PrimaryScreen.Bounds.Size, designer.Model.CurrentStage.Screen.Size);
			}
		}

		[Fact]
		public void SupervisedRunWaitsAfterEachStepUntilThePauseKey()
		{
			AIModel map = new AIModel() { RunInSupervisedMode = true };
			AddStage(map, StageType.CANVAS, null, new Rectangle(10, 10, 40, 20), new Rectangle(60, 10, 40, 20));
			int finished = 0;
			map.OnStepFinished += (stage, step) => finished++;
			// The pauser must be started before the run so the supervised pause can see the key.
			map.InitiateExecutionPauser();
			Thread run = new Thread(() => map.ExecuteAll(false));
			run.Start();
			// After 500 ms only the first step has finished: the run waits after it until the
			// pause key is pressed.
			Thread.Sleep(500);
			Assert.Equal(1, finished);
			Run("xdotool", "keydown Print sleep 0.05 keyup Print");
			// The key press lets the second step run, and the thread must end within 2 s.
			Assert.True(run.Join(2000));
			Assert.Equal(2, finished);
			map.StopExecutionPauser();
		}
	}
}
