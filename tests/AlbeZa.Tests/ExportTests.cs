/*
 * Round-trip tests for every map export format. Each test writes the constructor's two-stage map
 * into a unique temporary folder, then checks the result by running or compiling it with an
 * outside tool (lua5.4, luac5.4, javac, mcs) or by loading it back into an AIModel. The map's
 * ModelPath points into that same folder, so files named after the map path also land there.
 * Dispose deletes the whole folder.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using AiMap.Designer.Entity;
using AiMap.DorbeZo.UI.Designer;
using DorbeZo.Tools.AlbeZa.Model;
using Xunit;

namespace AlbeZa.Tests {
	public class ExportTests : IDisposable
	{
		/// <summary>
		/// xUnit builds a new instance for every test, so each test gets its own folder and no two
		/// tests share output files.
		/// </summary>
		readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "exp" + Guid.NewGuid().ToString("N"))).FullName;

		readonly AIModel map;

		public ExportTests()
		{
			// ModelPath sits inside dir so that exports which derive their file names from the map
			// path (such as the OCR CSV) write into the folder Dispose removes.
			map = new AIModel() { Name = "My map", ModelPath = Path.Combine(dir, "My map.aimap"), SeleniumWebBrowser = "firefox", SeleniumUseStandAloneServer = true };
			// Both stages use the same step geometry: Bounds (x, 20, 80, 30) with offset (5, -5)
			// puts the action point at the centre plus the offset, so x = 10 gives (50 + 5, 35 -
			// 5) = (55, 30). The second step's value holds a comma and quotes to test escaping in
			// every format.
			AddStage("Stage_0", StageType.CANVAS, Step("Tap-3", "MouseClick", "", "xpath", "//a[@id=\"go\"]", 10), Step("User, name", "SendKeys", "a,\"b\"", "id", "user", 100));
			// The first step has null locators, and the second has a MouseClick action on an
			// ANDROID stage, which the Lua export turns into a tap.
			AddStage("Stage-1", StageType.ANDROID, Step("Tap-3", "Tap", "", null, null, 200), Step("Ok", "MouseClick", "", "css", "#ok", 300));
		}

		void AddStage(string name, StageType type, params CtrlAction[] steps)
		{
			AIStage stage = new AIStage() { Name = name, Type = type, ParentMap = map };
			stage.Steps.AddRange(steps);
			map.Stages.Add(stage);
		}

		/// <summary>
		/// All steps are 80 by 30 with offset (5, -5), so the action point is always (x + 45, 30);
		/// the asserts below depend on this.
		/// </summary>
		static CtrlAction Step(string name, string action, string value, string type, string locator, int x)
		{
			return new CtrlAction() { Name = name, ActionName = action, Value = value, LocatorType = type, SeLocatorString = locator, Bounds = new Rectangle(x, 20, 80, 30), Offset = new Point(5, -5) };
		}

		/// <summary>
		/// Runs an outside tool and fails the test on a non-zero exit code, with the tool's
		/// combined output in the assert message. The returned text is standard output followed by
		/// standard error.
		/// </summary>
		static string Run(string tool, string args)
		{
			ProcessStartInfo start = new ProcessStartInfo(tool, args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
			using (Process process = Process.Start(start)) {
				string output = process.StandardOutput.ReadToEnd() + process.StandardError.ReadToEnd();
				process.WaitForExit();
				Assert.True(process.ExitCode == 0, tool + ": " + output);
				return output;
			}
		}

		public void Dispose() => Directory.Delete(dir, true);

		string File(string name) => Path.Combine(dir, name);

		/// <summary>
		/// Compiler reference arguments: the model assembly's path, quoted because it may contain
		/// spaces, plus the WinForms and Drawing assemblies that generated code needs.
		/// </summary>
		static string Ref => "\"-r:" + typeof(AIModel).Assembly.Location + "\" -r:System.Windows.Forms -r:System.Drawing";

		[Fact]
		public void LuaScriptClicksOrTapsEachStepThenTypesAsARunDoesWithTheHostsFunctions()
		{
			// Gives the second step of the Android stage a follow-up SendKeys, which the script
			// must emit after that step's tap.
			map.Stages[1].Steps[1].ComplementaryDomActionName = "SendKeys";
			map.Stages[1].Steps[1].Value = "ok";
			map.ExportModelAsLua(File("m.lua"));
			// -p only parses the script, so a syntax error fails here before the script is run.
			Run("luac5.4", "-p " + File("m.lua"));
			// When nothing defines the host functions, the script prints each call as
			// tab-separated fields. The SendKeys step is clicked at its action point first, and
			// the ANDROID stage's MouseClick comes out as a Tap.
			Assert.Equal("MouseClick\t55\t30\nMouseClick\t145\t30\nSendKeys\ta,\"b\"\nTap\t245\t30\nTap\t345\t30\nSendKeys\tok\n", Run("lua5.4", File("m.lua")));
			string host = "function MouseClick(x, y) io.write('M', x, ',', y, ' ') end function Tap(x, y) io.write('T', x, ',', y, ' ') end function SendKeys(v) io.write('K', v, ' ') end";
			// -e runs the host code before the script, so these functions replace the default
			// printing. Getting the same call order through them shows the script calls whatever
			// MouseClick, Tap and SendKeys the host defines.
			Assert.Equal("M55,30 M145,30 Ka,\"b\" T245,30 T345,30 Kok ", Run("lua5.4", "-e \"" + host + "\" " + File("m.lua")));
			Assert.Contains("-- Step \"User, name\": SendKeys at (145, 30), locator id \"user\", value \"a,\\\"b\\\"\"", System.IO.File.ReadAllText(File("m.lua")));
		}

		[Fact]
		public void RestClientsPostToTheMapServiceAndCompile()
		{
			map.ExportModelAsJavaRestClientClass(File("My_mapClient.java"));
			map.ExportModelAsCSharpRestClientClass(File("rest.cs"));
			// javac requires the public class name to match the file name, so My_mapClient.java
			// compiles only if the space in "My map" became an underscore.
			Run("javac", "-d " + dir + " " + File("My_mapClient.java"));
			Run("mcs", "-t:library -out:" + File("rest.dll") + " " + File("rest.cs"));
			Assert.Contains("public class My_mapClient", System.IO.File.ReadAllText(File("My_mapClient.java")));
			// The space in the map name is percent-encoded in the run URL.
			Assert.Contains("/maps/My%20map/run\", \"POST\"", System.IO.File.ReadAllText(File("rest.cs")));
		}

		[Fact]
		public void EmbeddedClassHoldsTheMapFile()
		{
			map.ExportModelAsCSharpEmbeddedClass(File("emb.cs"));
			Run("mcs", "-t:library -out:" + File("emb.dll") + " " + Ref + " " + File("emb.cs"));
			// GetRawConstantValue only works on a const field, so Map must be a compiled-in
			// constant holding the map file as base64.
			FieldInfo field = Assembly.LoadFile(File("emb.dll")).GetType("AlbeZa.Maps.My_mapClient").GetField("Map", BindingFlags.NonPublic | BindingFlags.Static);
			System.IO.File.WriteAllBytes(File("back.aimap"), Convert.FromBase64String((string)field.GetRawConstantValue()));
			AIModel back = new AIModel();
			back.OpenModel(File("back.aimap"));
			// Checks stage names in order plus one step name with a comma, which shows the decoded
			// bytes are a complete map file.
			Assert.Equal("Stage_0 Stage-1 User, name", string.Join(" ", back.Stages.Select(s => s.Name)) + " " + back.Stages[0].Steps[1].Name);
		}

		[Fact]
		public void MavenSpecUsesTheMapOptionsAndLocators()
		{
			map.ExportSeleniumContentToFile(File("spec.java"));
			string java = System.IO.File.ReadAllText(File("spec.java"));
			// SeleniumUseStandAloneServer set in the constructor is what selects the
			// RemoteWebDriver on port 4444. Each locator type maps to its By method (xpath, id,
			// css → cssSelector), with quotes escaped for Java.
			foreach (string part in new[] { "class My_mapSpec", "new FirefoxOptions()", "new RemoteWebDriver(new URL(\"http://localhost:4444/wd/hub\"), options)",
				"new Dimension(1280, 800)", "By.xpath(\"//a[@id=\\\"go\\\"]\")).click()", "By.id(\"user\")).sendKeys(\"a,\\\"b\\\"\")", "By.cssSelector(\"#ok\")).click()" }) {
				Assert.Contains(part, java);
			}
			// Steps must come out in stage order and then step order.
			Assert.True(java.IndexOf("\"//a[") < java.IndexOf("By.id") && java.IndexOf("By.id") < java.IndexOf("#ok"));
		}

		[Fact]
		public void OcrCsvIsWrittenForStagesWithValues()
		{
			// The CSV is named map name, stage name and "_ocr", placed next to ModelPath. Only
			// steps with a non-empty value become rows, so Stage-1, whose values are all empty,
			// gets no file.
			Assert.True(map.GenerateCSVFile(false));
			// The step's Bounds are written raw (100, 20, 80, 30), not its action point. Fields
			// with commas or quotes are quoted, and inner quotes are doubled.
			Assert.Equal(new[] { "step,x,y,width,height,value", "\"User, name\",100,20,80,30,\"a,\"\"b\"\"\"" }, System.IO.File.ReadAllLines(File("My map_Stage_0_ocr.csv")));
			Assert.False(System.IO.File.Exists(File("My map_Stage-1_ocr.csv")));
		}

		[Fact]
		public void ExportOcrSaysWhenThereIsNoDataset()
		{
			using (DesignerHarness designer = new DesignerHarness()) {
				// After Stage_0 is removed, the remaining stage has no step values, so the
				// designer model gets a stage with nothing to export.
				map.Stages.RemoveAt(0);
				designer.Model.Stages.Add(map.Stages[0]);
				string text = "";
				// The callback receives each message box the click opens. It reads the box's
				// private text field and answers No.
				DesignerHarness.WithDialogs(() => designer.Click("myMenu_exportOcr_Click"), box => {
					text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
					return DialogResult.No;
				});
				Assert.Equal("There is not OCR dataset to export", text);
			}
		}

		[Fact]
		public void PackagesHoldTheMapAsJarJsonAndOcv()
		{
			// WriteJarPackage is private, so it is called through reflection.
			typeof(Utils).GetMethod("WriteJarPackage", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { map, File("m.jar") });
			using (ZipArchive jar = new ZipArchive(System.IO.File.OpenRead(File("m.jar")))) {
				// The jar holds exactly two entries in this order: the manifest, then the map file
				// named after the map.
				Assert.Equal("META-INF/MANIFEST.MF|My map.aimap", string.Join("|", jar.Entries.Select(e => e.FullName)));
			}
			string json = Encoding.UTF8.GetString(Convert.FromBase64String(Utils.GetObffuscatedEntityMapString(map)));
			Assert.Contains("\"Name\":\"Stage-1\",\"Type\":\"ANDROID\"", json);
			// The JSON stores a derived ActionPoint next to the raw rectangle and offset: (100 +
			// 40 + 5, 20 + 15 - 5) = (145, 30).
			Assert.Contains("{\"Name\":\"User, name\",\"Action\":\"SendKeys\",\"Rectangle\":{\"X\":100,\"Y\":20,\"Width\":80,\"Height\":30},\"Offset\":{\"X\":5,\"Y\":-5},"
				+ "\"ActionPoint\":{\"X\":145,\"Y\":30},\"Value\":\"a,\\\"b\\\"\",\"LocatorType\":\"id\",\"Locator\":\"user\"}", json);
			// A null form is accepted here. The decoded bytes must open as a map file again.
			System.IO.File.WriteAllBytes(File("m.ocv"), Convert.FromBase64String(Utils.GetOffuscatedMapString(null, map)));
			AIModel back = new AIModel();
			back.OpenModel(File("m.ocv"));
			// 2 steps in each of the 2 stages gives 4.
			Assert.Equal(4, back.Stages.Sum(s => s.Steps.Count));
		}

		[Fact]
		public void ArchitectureGeneratorWritesAWcfLibraryThatCompiles()
		{
			using (DesignerHarness designer = new DesignerHarness()) {
				designer.Model.Name = map.Name;
				designer.Model.ModelPath = map.ModelPath;
				// The menu opens a form; the callback fills in the output folder, clicks Generate
				// and returns the form's result so the form closes.
				DesignerHarness.WithDialogs(() => designer.Click("useMapAsCSharpClassToolStripMenuItem_Click"), form => {
					form.Controls["txtFolder"].Text = dir;
					((Button)form.Controls["btnGenerate"]).PerformClick();
					return form.DialogResult;
				});
			}
			Assert.Contains("UriTemplate = \"maps/My%20map/run\"", System.IO.File.ReadAllText(File("IMy_mapService.cs")));
			// The interface and the service class are compiled together against the WCF
			// assemblies, because the service refers to the interface.
			Run("mcs", "-t:library -out:" + File("svc.dll") + " -r:System.ServiceModel -r:System.ServiceModel.Web " + Ref + " \"" + File("IMy_mapService.cs") + "\" " + File("My_mapService.cs"));
		}
	}
}
