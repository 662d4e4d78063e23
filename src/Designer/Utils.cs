using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml.Linq;
using AiMap.Designer.Entity;
using DorbeZo.Tools.AlbeZa.Model;

namespace AiMap.DorbeZo.UI.Designer {
	/// <summary>
	/// Working area helpers of the designer.
	/// </summary>
	public static partial class Utils
	{
		static readonly Font RulerFont = new Font(FontFamily.GenericSansSerif, 7f);

		/// <summary>
		/// Panel layouts saved by FullScreen while a form is in full screen.
		/// </summary>
		static readonly ConditionalWeakTable<Form, Tuple<bool, bool, FormWindowState>> fullScreenForms = new ConditionalWeakTable<Form, Tuple<bool, bool, FormWindowState>>();

		/// <summary>
		/// The gray copy of the stage screen shown last, disposed when replaced.
		/// </summary>
		static Image grayScreen;

		public static Panel DrawingPanel { get; set; }

		public static PictureBox UserControlsPanel { get; set; }

		/// <summary>
		/// Draws a ruler along the top and left edges: a tick every 10 px, a label every 100 px.
		/// </summary>
		public static void ToggleRuleRender(bool show, Graphics graphics)
		{
			if (!show) {
				return;
			}
			RectangleF area = graphics.VisibleClipBounds;
			for (int x = 0; x <= area.Right; x += 10) {
				graphics.DrawLine(Pens.Red, x, 0, x, x % 100 == 0 ? 12 : x % 50 == 0 ? 8 : 4);
				if (x % 100 == 0 && x > 0) {
					graphics.DrawString(x.ToString(), RulerFont, Brushes.Red, x + 1, 10);
				}
			}
			for (int y = 0; y <= area.Bottom; y += 10) {
				graphics.DrawLine(Pens.Red, 0, y, y % 100 == 0 ? 12 : y % 50 == 0 ? 8 : 4, y);
				if (y % 100 == 0 && y > 0) {
					graphics.DrawString(y.ToString(), RulerFont, Brushes.Red, 10, y + 1);
				}
			}
		}

		/// <summary>
		/// Shows the stage screen as the working area (a gray copy when grayScale) and sizes both
		/// panels to it.
		/// </summary>
		public static void SetupGraySacaleWorkingArea(bool grayScale, AIStage stage, Panel panelDrawing, PictureBox pToRecv)
		{
			Image old = grayScreen;
			Image image = stage.Screen;
			if (grayScale) {
				image = new Bitmap(stage.Screen.Width, stage.Screen.Height);
				// One row per input channel (R, G, B, A): each output colour channel gets the
				// luminance 0.299 R + 0.587 G + 0.114 B.
				ColorMatrix matrix = new ColorMatrix(new[] {
					new[] { 0.299f, 0.299f, 0.299f, 0f, 0f }, new[] { 0.587f, 0.587f, 0.587f, 0f, 0f },
					new[] { 0.114f, 0.114f, 0.114f, 0f, 0f }, new[] { 0f, 0f, 0f, 1f, 0f }, new[] { 0f, 0f, 0f, 0f, 1f } });
				using (Graphics g = Graphics.FromImage(image))
				using (ImageAttributes attributes = new ImageAttributes()) {
					attributes.SetColorMatrix(matrix);
					g.DrawImage(stage.Screen, new Rectangle(Point.Empty, image.Size), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
				}
			}
			grayScreen = grayScale ? image : null;
			panelDrawing.BackgroundImage = image;
			panelDrawing.Size = image.Size;
			pToRecv.Size = image.Size;
			old?.Dispose();
		}

		/// <summary>
		/// Shows or hides the offset markers of the steps on the working area.
		/// </summary>
		public static void ToggleVisibleControlMenus(PictureBox pToRecv, bool visible)
		{
			foreach (CtrlCenter marker in pToRecv.Controls.OfType<CtrlCenter>()) {
				marker.Visible = visible;
			}
		}

		/// <summary>
		/// Toggles full screen: the menu and both side panels hidden and the form maximised, then
		/// back as they were.
		/// </summary>
		public static void FullScreen(Form form, MenuStrip menu, SplitContainer split1, SplitContainer split2)
		{
			Tuple<bool, bool, FormWindowState> was;
			if (fullScreenForms.TryGetValue(form, out was)) {
				fullScreenForms.Remove(form);
				menu.Visible = true;
				split1.Panel1Collapsed = was.Item1;
				split2.Panel2Collapsed = was.Item2;
				form.WindowState = was.Item3;
			}
			else {
				fullScreenForms.Add(form, Tuple.Create(split1.Panel1Collapsed, split2.Panel2Collapsed, form.WindowState));
				menu.Visible = false;
				split1.Panel1Collapsed = true;
				split2.Panel2Collapsed = true;
				form.WindowState = FormWindowState.Maximized;
			}
		}

		/// <summary>
		/// The image for the stage: the one on the clipboard (withChallengeCanvasDrawer; null when
		/// there is none) or a capture of the screen, with the ruler drawn on it when showRuler.
		/// </summary>
		public static Image GetBufferImage(bool withChallengeCanvasDrawer, bool showRuler, AIModel model)
		{
			Image source = withChallengeCanvasDrawer ? ClipboardImage() : ScreenCapture.Capture();
			if (source == null) {
				return null;
			}
			// A 32-bit copy, so the ruler can be drawn whatever the source's pixel format.
			Bitmap image = new Bitmap(source);
			source.Dispose();
			if (showRuler) {
				using (Graphics g = Graphics.FromImage(image)) {
					ToggleRuleRender(true, g);
				}
			}
			return image;
		}

		/// <summary>
		/// The name itself when unused, else the name with the first free suffix _1, _2, ...
		/// </summary>
		internal static string UnusedName(string name, IEnumerable<string> names)
		{
			HashSet<string> used = new HashSet<string>(names);
			string candidate = name;
			for (int i = 1; used.Contains(candidate); i++) {
				candidate = $"{name}_{i}";
			}
			return candidate;
		}

		/// <summary>
		/// The image on the clipboard; null when there is none or it cannot be read.
		/// </summary>
		static Image ClipboardImage()
		{
			try {
				Image image = Clipboard.ContainsImage() ? Clipboard.GetImage() : null;
				Stream png = image == null ? Clipboard.GetData("PNG") as Stream : null;
				return png == null ? image : Image.FromStream(png);
			}
			catch (Exception) {
				// Reading can fail: under Mono the X11 clipboard throws ExecutionEngineException or
				// SerializationException for data it cannot convert (an image or a format another
				// program answers for); under Windows it is busy while another program holds it.
				return null;
			}
		}

		/// <summary>
		/// The clipboard text as XML; null when it holds no XML text.
		/// </summary>
		internal static XElement ClipboardXml()
		{
			try {
				return Clipboard.ContainsText() ? XElement.Parse(Clipboard.GetText()) : null;
			}
			catch (Exception) {
				// Text that is not XML, or a clipboard that cannot be read (see ClipboardImage).
				return null;
			}
		}
	}
}
