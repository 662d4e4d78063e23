using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using AiMap.DorbeZo.UI.AndroidDom;
using DorbeZo.Tools.AlbeZa.Model;

namespace AiMap.DorbeZo.UI.Designer {
	/// <summary>
	/// Keeps the stage list box in step with the map's stages and handles the stage clipboard.
	/// </summary>
	public class StageManager
	{
		public delegate void ClearingStageEditorAreaHandler();

		/// <summary>
		/// Raised when the stage editor area must be cleared.
		/// </summary>
		public event ClearingStageEditorAreaHandler OnClearingStageEditorArea;

		readonly ListBox lbStages;

		public StageManager(ListBox lbStages, AIModel model, Panel panelDrawing)
		{
			this.lbStages = lbStages;
			MyModel = model;
			lbStages.KeyDown += CopyStageToClipBoard_Event;
			lbStages.KeyDown += PasteStageFromClipBoard_Event;
		}

		public AIModel MyModel { get; set; }

		/// <summary>
		/// Adds the stage's list entry, after the others as in MyModel.Stages; a new stage is
		/// selected.
		/// </summary>
		public void AddStage(AIStage stage, bool isNew)
		{
			lbStages.Items.Add(stage.Name);
			if (isNew) {
				lbStages.SelectedIndex = lbStages.Items.Count - 1;
			}
		}

		public void Clear()
		{
			lbStages.Items.Clear();
			OnClearingStageEditorArea?.Invoke();
		}

		/// <summary>
		/// Puts the image on the clipboard as a bitmap and as a PNG stream (the form Mono's clipboard
		/// can give back).
		/// </summary>
		public void CopyImageToClipBoard(Image image)
		{
			DataObject data = new DataObject(DataFormats.Bitmap, image);
			MemoryStream png = new MemoryStream();
			image.Save(png, ImageFormat.Png);
			data.SetData("PNG", false, png);
			Clipboard.SetDataObject(data, true);
		}

		/// <summary>
		/// Puts the DOM on the clipboard as text: the uiautomator dump inside an AlbeZaDom element
		/// that carries the screen size.
		/// </summary>
		public void CopDomToClipBoard(string dom, Size screenSize)
		{
			if (!string.IsNullOrEmpty(dom)) {
				XElement text = new XElement("AlbeZaDom", new XAttribute("ScreenWidth", screenSize.Width), new XAttribute("ScreenHeight", screenSize.Height), XElement.Parse(dom));
				Clipboard.SetText(text.ToString(SaveOptions.DisableFormatting));
			}
		}

		/// <summary>
		/// Gives the stage the DOM on the clipboard (what CopDomToClipBoard put there, or a plain
		/// uiautomator dump, whose root node bounds give the screen size), makes it ANDROID and
		/// shows its DOM tree.
		/// </summary>
		public void PasteDomFromClipBoard(AIStage stage, AndroidDomWinTree domTree, SplitContainer splitContainer)
		{
			XElement root = Utils.ClipboardXml();
			if (root?.Name == "AlbeZaDom") {
				stage.ScreenSize = new Size((int)root.Attribute("ScreenWidth"), (int)root.Attribute("ScreenHeight"));
				root = root.Element("hierarchy");
			}
			else if (DumpScreenSize(root) is Size size) {
				stage.ScreenSize = size;
			}
			else {
				return;
			}
			stage.DomString = root.ToString(SaveOptions.DisableFormatting);
			stage.Type = StageType.ANDROID;
			MyModel.UpdateController(stage.Type);
			domTree.ScaledScreenSize = stage.Screen == null ? Size.Empty : stage.Screen.Size;
			domTree.LoadAndroidDom(stage.DomString, stage.ScreenSize);
			splitContainer.Panel2Collapsed = false;
		}

		/// <summary>
		/// The screen size of a plain uiautomator dump (&lt;hierarchy&gt;&lt;node ...&gt;): the right and
		/// bottom of its root node's bounds; null for anything else.
		/// </summary>
		public static Size? DumpScreenSize(XElement root)
		{
			if (root?.Name != "hierarchy" || root.Element("node") == null) {
				return null;
			}
			Rectangle bounds = new AndroidDomElement(root.Element("node")).Bounds;
			return new Size(bounds.Right, bounds.Bottom);
		}

		/// <summary>
		/// Ctrl+C: copies the current stage with its steps.
		/// </summary>
		public void CopyStageToClipBoard_Event(object sender, KeyEventArgs e)
		{
			if (e.Control && e.KeyCode == Keys.C && MyModel.CurrentStage != null) {
				Clipboard.SetText(AIModel.StageToXml(MyModel.CurrentStage).ToString());
				e.Handled = true;
			}
		}

		/// <summary>
		/// Ctrl+V: adds the stage on the clipboard to the map under a name not yet used.
		/// </summary>
		public void PasteStageFromClipBoard_Event(object sender, KeyEventArgs e)
		{
			if (e.Control && e.KeyCode == Keys.V) {
				XElement root = Utils.ClipboardXml();
				if (root?.Name == "Stage") {
					AIStage stage = MyModel.StageFromXml(root);
					stage.Name = Utils.UnusedName(stage.Name, MyModel.Stages.Select(s => s.Name));
					MyModel.Stages.Add(stage);
					AddStage(stage, true);
					e.Handled = true;
				}
			}
		}
	}
}
