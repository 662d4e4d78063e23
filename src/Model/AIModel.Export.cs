using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using AiMap.Designer.Entity;

namespace DorbeZo.Tools.AlbeZa.Model {
	/// <summary>
	/// Exports of the map as it stands: scripts, client classes, a test class and OCR datasets.
	/// Every stage and step is written in map order, named in strings or comments with its
	/// action point, locator and value.
	/// </summary>
	public partial class AIModel
	{
		/// <summary>
		/// Path of the REST operation that runs this map, as the WCF service publishes it.
		/// </summary>
		internal string RunPath {
			get { return "maps/" + Uri.EscapeDataString(Name ?? "") + "/run"; }
		}

		/// <summary>
		/// A Lua script: MouseClick, Tap and SendKeys print what they do where the host has none, a
		/// function per stage does each step as a run does (Tap on an ANDROID stage, MouseClick on a
		/// CANVAS stage, at the action point, then SendKeys for a step that types), and the stage
		/// functions are called in order at the end.
		/// </summary>
		public void ExportModelAsLua(string file)
		{
			StringBuilder lua = new StringBuilder();
			lua.AppendLine("-- Map " + Literal(Name, true) + " exported by the intelligent map designer.");
			lua.AppendLine("MouseClick = MouseClick or function(x, y) print(\"MouseClick\", x, y) end");
			lua.AppendLine("Tap = Tap or function(x, y) print(\"Tap\", x, y) end");
			lua.AppendLine("SendKeys = SendKeys or function(value) print(\"SendKeys\", value) end");
			for (int i = 0; i < Stages.Count; i++) {
				lua.AppendLine().AppendLine("-- " + StageText(Stages[i], true));
				lua.AppendLine("function " + StageMethod(i) + "()");
				foreach (CtrlAction step in Stages[i].Steps) {
					lua.AppendLine("\t-- " + StepText(step, true));
					lua.AppendLine("\t" + (Stages[i].Type == StageType.ANDROID ? "Tap" : "MouseClick") + "(" + step.ActionPoint.X + ", " + step.ActionPoint.Y + ")");
					if (step.ActionName == "SendKeys" || step.ComplementaryDomActionName == "SendKeys") {
						lua.AppendLine("\tSendKeys(" + Literal(step.Value, true) + ")");
					}
				}
				lua.AppendLine("end");
			}
			lua.AppendLine();
			for (int i = 0; i < Stages.Count; i++) {
				lua.AppendLine(StageMethod(i) + "()");
			}
			File.WriteAllText(file, lua.ToString());
		}

		/// <summary>
		/// A Java class &lt;Name&gt;Client whose run() POSTs to &lt;base&gt;/maps/&lt;Name&gt;/run and returns the answer.
		/// </summary>
		public void ExportModelAsJavaRestClientClass(string file)
		{
			string name = Identifier(Name) + "Client";
			File.WriteAllText(file, string.Join(Environment.NewLine,
				"import java.io.ByteArrayOutputStream;",
				"import java.io.IOException;",
				"import java.io.InputStream;",
				"import java.net.HttpURLConnection;",
				"import java.net.URI;",
				"import java.nio.charset.StandardCharsets;",
				"",
				"/**",
				" * REST client of the map " + Literal(Name, false) + ": run() asks the map's service to run it.",
				" */",
				JavaModifier(file, name) + "class " + name + " {",
				Outline("\t// "),
				"\tprivate final String baseUrl;",
				"",
				"\tpublic " + name + "(String baseUrl) {",
				"\t\tthis.baseUrl = baseUrl.endsWith(\"/\") ? baseUrl.substring(0, baseUrl.length() - 1) : baseUrl;",
				"\t}",
				"",
				"\tpublic String run() throws IOException {",
				"\t\tHttpURLConnection connection = (HttpURLConnection) URI.create(baseUrl + \"/" + RunPath + "\").toURL().openConnection();",
				"\t\tconnection.setRequestMethod(\"POST\");",
				"\t\tconnection.setDoOutput(true);",
				"\t\tconnection.getOutputStream().close();",
				"\t\ttry (InputStream input = connection.getInputStream()) {",
				"\t\t\tByteArrayOutputStream body = new ByteArrayOutputStream();",
				"\t\t\tbyte[] buffer = new byte[4096];",
				"\t\t\tfor (int read = input.read(buffer); read > 0; read = input.read(buffer)) {",
				"\t\t\t\tbody.write(buffer, 0, read);",
				"\t\t\t}",
				"\t\t\treturn new String(body.toByteArray(), StandardCharsets.UTF_8);",
				"\t\t}",
				"\t}",
				"}",
				""));
		}

		/// <summary>
		/// A C# class &lt;Name&gt;Client whose Run() POSTs to &lt;base&gt;/maps/&lt;Name&gt;/run and returns the answer.
		/// </summary>
		public void ExportModelAsCSharpRestClientClass(string file)
		{
			string name = Identifier(Name) + "Client";
			File.WriteAllText(file, string.Join(Environment.NewLine,
				"using System.Net;",
				"",
				"namespace AlbeZa.Maps {",
				"\t/// <summary>",
				"\t/// REST client of the map " + Literal(Name, false) + ": Run() asks the map's service to run it.",
				"\t/// </summary>",
				"\tpublic class " + name,
				"\t{",
				Outline("\t\t// "),
				"\t\treadonly string baseUrl;",
				"",
				"\t\tpublic " + name + "(string baseUrl)",
				"\t\t{",
				"\t\t\tthis.baseUrl = baseUrl.TrimEnd('/');",
				"\t\t}",
				"",
				"\t\tpublic string Run()",
				"\t\t{",
				"\t\t\tusing (WebClient client = new WebClient()) {",
				"\t\t\t\treturn client.UploadString(baseUrl + \"/" + RunPath + "\", \"POST\", \"\");",
				"\t\t\t}",
				"\t\t}",
				"\t}",
				"}",
				""));
		}

		/// <summary>
		/// A C# class &lt;Name&gt;Client holding the map file as base64; Run() opens it with AIModel and runs it.
		/// </summary>
		public void ExportModelAsCSharpEmbeddedClass(string file)
		{
			string name = Identifier(Name) + "Client";
			File.WriteAllText(file, string.Join(Environment.NewLine,
				"using System;",
				"using System.IO;",
				"using DorbeZo.Tools.AlbeZa.Model;",
				"",
				"namespace AlbeZa.Maps {",
				"\t/// <summary>",
				"\t/// The map " + Literal(Name, false) + " embedded: Run() opens it with AIModel and runs it.",
				"\t/// </summary>",
				"\tpublic class " + name,
				"\t{",
				Outline("\t\t// "),
				"\t\tconst string Map = \"" + Convert.ToBase64String(ToMapFile(false)) + "\";",
				"",
				"\t\tpublic void Run()",
				"\t\t{",
				"\t\t\tstring folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(\"N\"));",
				"\t\t\tDirectory.CreateDirectory(folder);",
				"\t\t\ttry {",
				"\t\t\t\tstring file = Path.Combine(folder, " + Literal(MapFileName(".aimap"), false) + ");",
				"\t\t\t\tFile.WriteAllBytes(file, Convert.FromBase64String(Map));",
				"\t\t\t\tAIModel model = new AIModel();",
				"\t\t\t\tmodel.OpenModel(file);",
				"\t\t\t\tmodel.ExecuteAll(true);",
				"\t\t\t}",
				"\t\t\tfinally {",
				"\t\t\t\tDirectory.Delete(folder, true);",
				"\t\t\t}",
				"\t\t}",
				"\t}",
				"}",
				""));
		}

		/// <summary>
		/// A JUnit 4 class &lt;Name&gt;Spec that opens the map's Selenium browser with its options
		/// and performs each step that has a locator.
		/// </summary>
		public void ExportSeleniumContentToFile(string file)
		{
			string name = Identifier(Name) + "Spec";
			bool firefox = (SeleniumWebBrowser ?? "").ToLowerInvariant().Contains("firefox");
			string options = firefox ? "FirefoxOptions" : "ChromeOptions";
			string download = Literal(SeleniumDownloadDefaultDirectory ?? "", false);
			string prompt = SeleniumDownloadPromptForDownload ? "true" : "false";
			string useDownloadDir = SeleniumDownloadPromptForDownload ? "false" : "true";
			string safe = SeleniumSafeBrowsingEnabled ? "true" : "false";
			List<string> java = new List<string> {
				"import java.net.URL;",
				"import java.util.HashMap;",
				"import java.util.Map;",
				"import org.junit.After;",
				"import org.junit.Before;",
				"import org.junit.Test;",
				"import org.openqa.selenium.By;",
				"import org.openqa.selenium.Dimension;",
				"import org.openqa.selenium.PageLoadStrategy;",
				"import org.openqa.selenium.WebDriver;",
				firefox ? "import org.openqa.selenium.firefox.FirefoxDriver;" : "import org.openqa.selenium.chrome.ChromeDriver;",
				firefox ? "import org.openqa.selenium.firefox.FirefoxOptions;" : "import org.openqa.selenium.chrome.ChromeOptions;",
				"import org.openqa.selenium.remote.RemoteWebDriver;",
				"",
				"/**",
				" * Maven test of the map " + Literal(Name, false) + ": each step with a locator, in map order.",
				" */",
				JavaModifier(file, name) + "class " + name + " {",
				"\tprivate WebDriver driver;",
				"",
				"\t@Before",
				"\tpublic void setUp() throws Exception {",
				"\t\t" + options + " options = new " + options + "();",
				"\t\toptions.setPageLoadStrategy(PageLoadStrategy.fromString(" + Literal(SeleniumPageLoadStrategy ?? "normal", false) + "));"
			};
			if (firefox) {
				java.Add("\t\toptions.addPreference(\"browser.download.folderList\", 2);");
				java.Add("\t\toptions.addPreference(\"browser.download.dir\", " + download + ");");
				java.Add("\t\toptions.addPreference(\"browser.download.useDownloadDir\", " + useDownloadDir + ");");
				java.Add("\t\toptions.addPreference(\"browser.safebrowsing.malware.enabled\", " + safe + ");");
				java.Add("\t\toptions.addPreference(\"browser.safebrowsing.phishing.enabled\", " + safe + ");");
			}
			else {
				java.Add("\t\tMap<String, Object> prefs = new HashMap<String, Object>();");
				java.Add("\t\tprefs.put(\"download.default_directory\", " + download + ");");
				java.Add("\t\tprefs.put(\"download.prompt_for_download\", " + prompt + ");");
				java.Add("\t\tprefs.put(\"safebrowsing.enabled\", " + safe + ");");
				java.Add("\t\toptions.setExperimentalOption(\"prefs\", prefs);");
			}
			java.Add("\t\tdriver = " + (SeleniumUseStandAloneServer ? "new RemoteWebDriver(new URL(\"http://localhost:4444/wd/hub\"), options);" :
				(firefox ? "new FirefoxDriver(options);" : "new ChromeDriver(options);")));
			java.Add("\t\tdriver.manage().window().setSize(new Dimension(" + SeleniumScreenWidth + ", " + SeleniumScreenHeight + "));");
			java.AddRange(new[] { "\t}", "", "\t@After", "\tpublic void tearDown() {", "\t\tif (driver != null) {", "\t\t\tdriver.quit();", "\t\t}", "\t}", "" });
			java.Add("\t@Test");
			java.Add("\tpublic void runMap() {");
			for (int i = 0; i < Stages.Count; i++) {
				java.Add("\t\t" + StageMethod(i) + "();");
			}
			java.Add("\t}");
			for (int i = 0; i < Stages.Count; i++) {
				java.Add("");
				java.Add("\t// " + StageText(Stages[i], false));
				java.Add("\tprivate void " + StageMethod(i) + "() {");
				foreach (CtrlAction step in Stages[i].Steps) {
					java.Add("\t\t// " + StepText(step, false));
					if (!string.IsNullOrEmpty(step.SeLocatorString)) {
						java.Add("\t\tdriver.findElement(By." + SeleniumBy(step.LocatorType) + "(" + Literal(step.SeLocatorString, false) + "))." +
							(step.ActionName == "SendKeys" ? "sendKeys(" + Literal(step.Value, false) + ");" : "click();"));
					}
				}
				java.Add("\t}");
			}
			java.Add("}");
			java.Add("");
			File.WriteAllText(file, string.Join(Environment.NewLine, java));
		}

		/// <summary>
		/// Writes &lt;map&gt;_&lt;stage&gt;_ocr.csv beside the map for each stage whose steps have a Value
		/// (step, x, y, width, height, value); with loadFromDb, also a row per row of the map's data
		/// file and column of such a step. True when a file was written.
		/// </summary>
		public bool GenerateCSVFile(bool loadFromDb)
		{
			List<AIStage> stages = Stages.Where(s => s.Steps.Any(step => step.Value != "")).ToList();
			if (stages.Count == 0) {
				return false;
			}
			if (string.IsNullOrEmpty(ModelPath)) {
				throw new InvalidOperationException("Save the map before exporting its OCR dataset.");
			}
			List<string[]> data = loadFromDb ? File.ReadAllLines(CalculateCsvFilePath()).Where(l => l.Trim() != "").Select(SplitCsvLine).ToList() : new List<string[]>();
			foreach (AIStage stage in stages) {
				List<string> csv = new List<string> { "step,x,y,width,height,value" };
				List<CtrlAction> steps = stage.Steps.Where(step => step.Value != "").ToList();
				steps.ForEach(step => csv.Add(OcrRow(step, step.Value)));
				foreach (string[] row in data.Skip(1)) {
					foreach (CtrlAction step in steps) {
						int column = Array.IndexOf(data[0], step.Name);
						if (column >= 0 && column < row.Length && row[column] != "") {
							csv.Add(OcrRow(step, row[column]));
						}
					}
				}
				string file = string.Join("_", MapFileName(""), stage.Name, "ocr.csv");
				file = new string(file.Select(c => Path.GetInvalidFileNameChars().Contains(c) ? '_' : c).ToArray());
				File.WriteAllLines(Path.Combine(Path.GetDirectoryName(Path.GetFullPath(ModelPath)), file), csv);
			}
			return true;
		}

		/// <summary>
		/// The map's name with the extension, for files named after the map.
		/// </summary>
		internal string MapFileName(string extension)
		{
			return (string.IsNullOrEmpty(Name) ? "map" : Name) + extension;
		}

		/// <summary>
		/// Comment lines naming every stage and step in map order, each line led by prefix.
		/// </summary>
		internal string Outline(string prefix)
		{
			StringBuilder text = new StringBuilder();
			foreach (AIStage stage in Stages) {
				text.AppendLine(prefix + StageText(stage, false));
				stage.Steps.ForEach(step => text.AppendLine(prefix + "  " + StepText(step, false)));
			}
			return text.ToString();
		}

		/// <summary>
		/// A name made a valid identifier: ASCII letters, digits and underscores, not led by a digit.
		/// </summary>
		internal static string Identifier(string name)
		{
			string id = new string((name ?? "").Select(c => c < 128 && char.IsLetterOrDigit(c) ? c : '_').ToArray());
			return id.Length == 0 || char.IsDigit(id[0]) ? "_" + id : id;
		}

		/// <summary>
		/// A quoted string literal for Lua, or for Java and C# (which get ASCII only, with \u escapes;
		/// never \u000a or \u000d, which Java reads as line ends even in comments).
		/// </summary>
		internal static string Literal(string text, bool lua)
		{
			StringBuilder literal = new StringBuilder("\"");
			foreach (char c in text ?? "") {
				if (c == '\\' || c == '"') {
					literal.Append('\\').Append(c);
				}
				else if (c == '\n' || c == '\r' || c == '\t') {
					literal.Append(c == '\n' ? "\\n" : c == '\r' ? "\\r" : "\\t");
				}
				else if (c < 32 || (!lua && c > 126)) {
					literal.Append(lua ? "\\" + ((int)c).ToString("D3") : "\\u" + ((int)c).ToString("x4"));
				}
				else {
					literal.Append(c);
				}
			}
			return literal.Append('"').ToString();
		}

		string StageMethod(int index)
		{
			return "stage" + (index + 1) + "_" + Identifier(Stages[index].Name);
		}

		static string StageText(AIStage stage, bool lua)
		{
			return "Stage " + Literal(stage.Name, lua) + " (" + stage.Type + ")";
		}

		static string StepText(CtrlAction step, bool lua)
		{
			string locator = string.IsNullOrEmpty(step.SeLocatorString) ? "no locator" : "locator " + step.LocatorType + " " + Literal(step.SeLocatorString, lua);
			return string.Format("Step {0}: {1} at ({2}, {3}), {4}, value {5}", Literal(step.Name, lua), step.ActionName,
				step.ActionPoint.X, step.ActionPoint.Y, locator, Literal(step.Value, lua));
		}

		/// <summary>
		/// A public class must sit in a file of its name for javac; otherwise the class is package-private.
		/// </summary>
		static string JavaModifier(string file, string className)
		{
			return Path.GetFileNameWithoutExtension(file) == className ? "public " : "";
		}

		static string SeleniumBy(string locatorType)
		{
			switch ((locatorType ?? "").ToLowerInvariant().Replace(" ", "").Replace("_", "")) {
				case "id": return "id";
				case "name": return "name";
				case "css": case "cssselector": return "cssSelector";
				case "class": case "classname": return "className";
				case "tag": case "tagname": return "tagName";
				case "linktext": return "linkText";
				case "partiallinktext": return "partialLinkText";
				default: return "xpath";
			}
		}

		static string OcrRow(CtrlAction step, string value)
		{
			return string.Join(",", new[] { step.Name, step.Left.ToString(CultureInfo.InvariantCulture), step.Top.ToString(CultureInfo.InvariantCulture),
				step.Width.ToString(CultureInfo.InvariantCulture), step.Height.ToString(CultureInfo.InvariantCulture), value }.Select(CsvField));
		}

		static string CsvField(string field)
		{
			field = field ?? "";
			return field.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0 ? field : "\"" + field.Replace("\"", "\"\"") + "\"";
		}

		/// <summary>
		/// Fields of one line of a comma-separated file; quoted fields may hold commas and doubled quotes.
		/// </summary>
		static string[] SplitCsvLine(string line)
		{
			List<string> fields = new List<string>();
			StringBuilder field = new StringBuilder();
			bool quoted = false;
			for (int i = 0; i < line.Length; i++) {
				if (quoted && line[i] == '"' && i + 1 < line.Length && line[i + 1] == '"') {
					field.Append('"');
					i++;
				}
				else if (line[i] == '"') {
					quoted = !quoted;
				}
				else if (line[i] == ',' && !quoted) {
					fields.Add(field.ToString());
					field.Clear();
				}
				else {
					field.Append(line[i]);
				}
			}
			fields.Add(field.ToString());
			return fields.ToArray();
		}
	}
}
