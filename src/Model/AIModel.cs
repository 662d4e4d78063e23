/*
 * Holds a map's stages, their steps and the run options, and moves all of it to and from one XML
 * tree whose root is AIMap. SaveModel writes that tree either as plain XML or gzip-compressed.
 * OpenModel reads either form back by checking the first byte, then rebuilds stages and steps
 * through StageFromXml and StepFromXml. The element names written by ToXml, StageToXml and
 * StepToXml must match the ones read by FromXml, StageFromXml and StepFromXml, so a field added on
 * one side has to be added on the other. CurrentStage, ModelPath and Name are session state and
 * are never written into the XML.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;
using AiMap.Common.Coins;
using AiMap.Common.Coins.Exceptions;
using AiMap.Designer.Entity;

namespace DorbeZo.Tools.AlbeZa.Model {
	/// <summary>
	/// An intelligent map: stages with steps, the run options and the global source code.
	/// </summary>
	public partial class AIModel
	{
		public AIModel()
		{
			// Every map needs the coin service instance; without it, construction fails with
			// CoinsServiceNotFoundException before any property is set.
			if (CoinService.GetInstance() == null) {
				throw new CoinsServiceNotFoundException();
			}
		}

		public string Name { get; set; }

		public string ModelPath { get; set; }

		public string RobotAuthor { get; set; }

		public string GlobalSourceCode { get; set; }

		public List<AIStage> Stages { get; } = new List<AIStage>();

		public AIStage CurrentStage { get; set; }

		/// <summary>
		/// A fraction: the options dialog shows the default 0.85 as 85, and an entered 70 comes
		/// back as 0.7.
		/// </summary>
		public float ImageSimilarityFactor { get; set; } = 0.85f;

		public int NumRetryStep { get; set; } = 3;

		public string ExternalDotNetPluginFolder { get; set; }

		public string SeleniumWebBrowser { get; set; } = "chrome";

		public int SeleniumScreenWidth { get; set; } = 1280;

		public int SeleniumScreenHeight { get; set; } = 800;

		public string SeleniumPageLoadStrategy { get; set; } = "normal";

		public string SeleniumDownloadDefaultDirectory { get; set; } = "";

		public bool SeleniumDownloadPromptForDownload { get; set; }

		public bool SeleniumSafeBrowsingEnabled { get; set; } = true;

		public bool SeleniumUseStandAloneServer { get; set; }

		public string LogFolderPath { get; set; }

		public string CsvFilePath { get; set; }

		public string MapDataSqlFilterStatement { get; set; }

		public string MapDataExcelLoadInstructions { get; set; }

		public string AppiumCapabilities { get; set; }

		public bool ActivateNetworkLimitations { get; set; }

		public bool RunInSupervisedMode { get; set; }

		public AIStage GetStage(string name)
		{
			// Names are compared exactly and case-sensitively. With duplicate names the first one
			// in list order wins; null is returned when nothing matches.
			return Stages.FirstOrDefault(s => s.Name == name);
		}

		/// <summary>
		/// Moves the stage at index one place up, as the stage list box does.
		/// </summary>
		public void MoveStageUp(int index)
		{
			// Callers pass an index of at least 1. The stage is removed first, so inserting at
			// index - 1 puts it just before its former upper neighbour: [A, B, C] with index 2
			// gives [A, C, B].
			AIStage stage = Stages[index];
			Stages.RemoveAt(index);
			Stages.Insert(index - 1, stage);
		}

		public void SetAllOffsetTo00()
		{
			Stages.ForEach(SetStageOffsetTo00);
		}

		public void SetStageOffsetTo00(AIStage stage)
		{
			// The offset is cleared before the marker is placed, the same order StepFromXml uses.
			foreach (CtrlAction step in stage.Steps) {
				step.Offset = Point.Empty;
				step.PlaceOffsetMarker();
			}
		}

		/// <summary>
		/// The current stage screen as a base64 PNG.
		/// </summary>
		public string GetBase64CurrentStageString()
		{
			// Returns an empty string, not null, when there is no current stage or the stage has
			// no screen.
			return CurrentStage?.Screen == null ? "" : ImageToBase64(CurrentStage.Screen);
		}

		public int CalculateHashCode()
		{
			// Hashes the unformatted XML, so changing any saved option, stage or step changes the
			// text. Changing CurrentStage, ModelPath or Name does not. Equal results mean the
			// saved content is unchanged, which is how the tests check that a cancelled options
			// dialog left the map alone.
			return ToXml().ToString(SaveOptions.DisableFormatting).GetHashCode();
		}

		/// <summary>
		/// Saves the map as .aimap (XML) or .ocv (the same XML gzip-compressed).
		/// </summary>
		public void SaveModel(string path, string format)
		{
			// The format is compared without its leading dot and without case. ".OCV" becomes
			// "ocv" and is saved compressed, while "aimap" is saved plain. Any other format throws
			// before the file is touched.
			string kind = format.TrimStart('.').ToLowerInvariant();
			if (kind != "aimap" && kind != "ocv") {
				throw new ArgumentException("Unknown map format: " + format);
			}
			File.WriteAllBytes(path, ToMapFile(kind == "ocv"));
			// ModelPath and Name are set only after the write has succeeded. ModelPath keeps the
			// path as given, whereas OpenModel stores the full path.
			ModelPath = path;
			Name = Path.GetFileNameWithoutExtension(path);
		}

		/// <summary>
		/// Opens a .aimap or .ocv file into this map.
		/// </summary>
		public void OpenModel(string path)
		{
			XElement root;
			using (Stream file = File.OpenRead(path)) {
				// A gzip stream always starts with byte 0x1f and XML text does not, so this one
				// byte tells the two formats apart. An empty file reads as -1 and goes to the XML
				// loader.
				bool zipped = file.ReadByte() == 0x1f;
				// Rewinds the stream so the loader reads the file from its first byte.
				file.Position = 0;
				root = zipped ? XElement.Load(new GZipStream(file, CompressionMode.Decompress)) : XElement.Load(file);
			}
			// This line runs only after the file has parsed, so a file that is not XML leaves the
			// open map untouched. Each old stage is cleared before the list is emptied.
			Stages.ForEach(s => s.Clear());
			Stages.Clear();
			CurrentStage = null;
			FromXml(root);
			ModelPath = Path.GetFullPath(path);
			Name = Path.GetFileNameWithoutExtension(path);
			// Sets MustCompileCode so the code of the newly loaded map is treated as needing a
			// compile.
			MustCompileCode = true;
		}

		/// <summary>
		/// The map file as SaveModel writes it: the XML, gzip-compressed for .ocv.
		/// </summary>
		internal byte[] ToMapFile(bool compressed)
		{
			using (MemoryStream file = new MemoryStream()) {
				if (compressed) {
					// leaveOpen keeps the MemoryStream usable after the GZipStream is disposed.
					// Disposing it at the end of this block writes the last compressed bytes,
					// which is why ToArray comes after the block.
					using (GZipStream zip = new GZipStream(file, CompressionMode.Compress, true)) {
						ToXml().Save(zip);
					}
				}
				else {
					ToXml().Save(file);
				}
				return file.ToArray();
			}
		}

		XElement ToXml()
		{
			// Writes one child per option, then one Stage element per stage in list order; FromXml
			// adds the stages back in that same order. A null string becomes an empty element,
			// which Text reads back as null.
			return new XElement("AIMap",
				new XElement("RobotAuthor", RobotAuthor),
				new XElement("GlobalSourceCode", GlobalSourceCode),
				new XElement("ImageSimilarityFactor", ImageSimilarityFactor.ToString(CultureInfo.InvariantCulture)),
				new XElement("NumRetryStep", NumRetryStep),
				new XElement("ExternalDotNetPluginFolder", ExternalDotNetPluginFolder),
				new XElement("SeleniumWebBrowser", SeleniumWebBrowser),
				new XElement("SeleniumScreenWidth", SeleniumScreenWidth),
				new XElement("SeleniumScreenHeight", SeleniumScreenHeight),
				new XElement("SeleniumPageLoadStrategy", SeleniumPageLoadStrategy),
				new XElement("SeleniumDownloadDefaultDirectory", SeleniumDownloadDefaultDirectory),
				new XElement("SeleniumDownloadPromptForDownload", SeleniumDownloadPromptForDownload),
				new XElement("SeleniumSafeBrowsingEnabled", SeleniumSafeBrowsingEnabled),
				new XElement("SeleniumUseStandAloneServer", SeleniumUseStandAloneServer),
				new XElement("LogFolderPath", LogFolderPath),
				new XElement("CsvFilePath", CsvFilePath),
				new XElement("MapDataSqlFilterStatement", MapDataSqlFilterStatement),
				new XElement("MapDataExcelLoadInstructions", MapDataExcelLoadInstructions),
				new XElement("AppiumCapabilities", AppiumCapabilities),
				new XElement("ActivateNetworkLimitations", ActivateNetworkLimitations),
				new XElement("RunInSupervisedMode", RunInSupervisedMode),
				Stages.Select(StageToXml));
		}

		void FromXml(XElement root)
		{
			RobotAuthor = Text(root, "RobotAuthor");
			GlobalSourceCode = Text(root, "GlobalSourceCode");
			// A missing element parses the 0.85 default. Using the invariant culture on both sides
			// stops "0.85" from being read as 85 under a culture that uses the comma as its
			// decimal separator.
			ImageSimilarityFactor = float.Parse(Text(root, "ImageSimilarityFactor") ?? "0.85", CultureInfo.InvariantCulture);
			// The nullable casts return null for a missing element. The retry count and screen
			// sizes then keep the values the map already holds, while the flags below take fixed
			// defaults. Text that is not a number or a boolean makes the cast throw
			// FormatException.
			NumRetryStep = (int?)root.Element("NumRetryStep") ?? NumRetryStep;
			ExternalDotNetPluginFolder = Text(root, "ExternalDotNetPluginFolder");
			SeleniumWebBrowser = Text(root, "SeleniumWebBrowser");
			SeleniumScreenWidth = (int?)root.Element("SeleniumScreenWidth") ?? SeleniumScreenWidth;
			SeleniumScreenHeight = (int?)root.Element("SeleniumScreenHeight") ?? SeleniumScreenHeight;
			SeleniumPageLoadStrategy = Text(root, "SeleniumPageLoadStrategy");
			// Restores the empty-string default when the saved element is empty or absent.
			SeleniumDownloadDefaultDirectory = Text(root, "SeleniumDownloadDefaultDirectory") ?? "";
			SeleniumDownloadPromptForDownload = (bool?)root.Element("SeleniumDownloadPromptForDownload") ?? false;
			SeleniumSafeBrowsingEnabled = (bool?)root.Element("SeleniumSafeBrowsingEnabled") ?? true;
			SeleniumUseStandAloneServer = (bool?)root.Element("SeleniumUseStandAloneServer") ?? false;
			LogFolderPath = Text(root, "LogFolderPath");
			CsvFilePath = Text(root, "CsvFilePath");
			MapDataSqlFilterStatement = Text(root, "MapDataSqlFilterStatement");
			MapDataExcelLoadInstructions = Text(root, "MapDataExcelLoadInstructions");
			AppiumCapabilities = Text(root, "AppiumCapabilities");
			ActivateNetworkLimitations = (bool?)root.Element("ActivateNetworkLimitations") ?? false;
			RunInSupervisedMode = (bool?)root.Element("RunInSupervisedMode") ?? false;
			// Stages are appended, so the list must already be empty, as OpenModel makes it.
			foreach (XElement stage in root.Elements("Stage")) {
				Stages.Add(StageFromXml(stage));
			}
		}

		/// <summary>
		/// A stage with its steps as XML, as the map file keeps it.
		/// </summary>
		public static XElement StageToXml(AIStage stage)
		{
			// A null name is written as empty. The screen is stored as base64 PNG text, or as an
			// empty element when the stage has no screen.
			return new XElement("Stage",
				new XAttribute("Name", stage.Name ?? ""),
				new XAttribute("Type", stage.Type),
				new XAttribute("ScreenWidth", stage.ScreenSize.Width),
				new XAttribute("ScreenHeight", stage.ScreenSize.Height),
				new XElement("Screen", stage.Screen == null ? null : ImageToBase64(stage.Screen)),
				new XElement("DomString", stage.DomString),
				new XElement("SourceCode", stage.SourceCode),
				stage.Steps.Select(StepToXml));
		}

		/// <summary>
		/// A new stage read from the XML that StageToXml writes; ParentMap is this map.
		/// </summary>
		public AIStage StageFromXml(XElement element)
		{
			AIStage stage = new AIStage();
			// The back-links are set here because the XML does not carry them: each stage points
			// to this map and each step to its stage.
			stage.ParentMap = this;
			stage.Name = (string)element.Attribute("Name");
			// Type must name a StageType member exactly. A missing attribute or an unknown name
			// throws and stops the whole load, and so does a missing size attribute under its
			// explicit int cast.
			stage.Type = (StageType)Enum.Parse(typeof(StageType), (string)element.Attribute("Type"));
			stage.ScreenSize = new Size((int)element.Attribute("ScreenWidth"), (int)element.Attribute("ScreenHeight"));
			string screen = Text(element, "Screen");
			// An empty Screen element means the stage had no image, so Screen stays null.
			if (!string.IsNullOrEmpty(screen)) {
				using (MemoryStream png = new MemoryStream(Convert.FromBase64String(screen))) {
					stage.Screen = new Bitmap(png);
				}
			}
			stage.DomString = Text(element, "DomString");
			stage.SourceCode = Text(element, "SourceCode");
			foreach (XElement step in element.Elements("Step")) {
				CtrlAction action = StepFromXml(step);
				action.ParentStage = stage;
				stage.Steps.Add(action);
			}
			return stage;
		}

		public static XElement StepToXml(CtrlAction step)
		{
			return new XElement("Step",
				new XAttribute("Name", step.Name ?? ""),
				new XAttribute("ActionName", step.ActionName ?? ""),
				new XAttribute("X", step.Left),
				new XAttribute("Y", step.Top),
				new XAttribute("Width", step.Width),
				new XAttribute("Height", step.Height),
				new XAttribute("OffsetX", step.Offset.X),
				new XAttribute("OffsetY", step.Offset.Y),
				new XElement("Value", step.Value),
				new XElement("EvidenceTitle", step.EvidenceTitle),
				new XElement("SeLocatorString", step.SeLocatorString),
				new XElement("LocatorType", step.LocatorType),
				new XElement("ComplementaryDomActionName", step.ComplementaryDomActionName));
		}

		public static CtrlAction StepFromXml(XElement element)
		{
			CtrlAction step = new CtrlAction();
			step.Name = (string)element.Attribute("Name");
			step.ActionName = (string)element.Attribute("ActionName");
			// StepToXml wrote X and Y from Left and Top. For example, X=10, Y=20, Width=30,
			// Height=40 gives bounds from (10,20) to (40,60).
			step.Bounds = new Rectangle((int)element.Attribute("X"), (int)element.Attribute("Y"), (int)element.Attribute("Width"), (int)element.Attribute("Height"));
			step.Offset = new Point((int)element.Attribute("OffsetX"), (int)element.Attribute("OffsetY"));
			// Called only once both the bounds and the offset are set.
			step.PlaceOffsetMarker();
			step.Value = Text(element, "Value");
			step.EvidenceTitle = Text(element, "EvidenceTitle");
			step.SeLocatorString = Text(element, "SeLocatorString");
			step.LocatorType = Text(element, "LocatorType");
			step.ComplementaryDomActionName = Text(element, "ComplementaryDomActionName");
			return step;
		}

		public static string ImageToBase64(Image image)
		{
			using (MemoryStream png = new MemoryStream()) {
				// Always encodes as PNG, whatever the image's own format, so StageFromXml loads
				// the same encoding back.
				image.Save(png, ImageFormat.Png);
				return Convert.ToBase64String(png.ToArray());
			}
		}

		/// <summary>
		/// Text of a child element; null when the element is missing or empty, as an unset
		/// property is saved.
		/// </summary>
		static string Text(XElement parent, string name)
		{
			XElement element = parent.Element(name);
			return element == null || element.IsEmpty ? null : element.Value;
		}
	}
}
