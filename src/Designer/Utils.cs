using System;
using System.Drawing;
using System.Windows.Forms;
using DorbeZo.Tools.AlbeZa.Model;

namespace AiMap.DorbeZo.UI.Designer {
	// SKELETON: filled by the editing work (issue 5).
	public static partial class Utils
	{
		public static Panel DrawingPanel { get; set; }

		public static PictureBox UserControlsPanel { get; set; }

		public static void ToggleRuleRender(bool show, Graphics graphics) { }

		public static void SetupGraySacaleWorkingArea(bool grayScale, AIStage stage, Panel panelDrawing, PictureBox pToRecv) { }

		public static void ToggleVisibleControlMenus(PictureBox pToRecv, bool visible) { }

		public static void FullScreen(Form form, MenuStrip menu, SplitContainer split1, SplitContainer split2) { }

		public static Image GetBufferImage(bool withChallengeCanvasDrawer, bool showRuler, AIModel model) { throw new NotImplementedException(); }
	}
}
