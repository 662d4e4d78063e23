using System;
using System.Drawing;
using System.Windows.Forms;
using AiMap.DorbeZo.UI.AndroidDom;
using DorbeZo.Tools.AlbeZa.Model;

namespace AiMap.DorbeZo.UI.Designer {
	// SKELETON: filled by the editing work (issue 5).
	public class StageManager
	{
		public delegate void ClearingStageEditorAreaHandler();

		public event ClearingStageEditorAreaHandler OnClearingStageEditorArea;

		readonly ListBox lbStages;

		public StageManager(ListBox lbStages, AIModel model, Panel panelDrawing)
		{
			this.lbStages = lbStages;
			MyModel = model;
		}

		public AIModel MyModel { get; set; }

		public void AddStage(AIStage stage, bool isNew) { lbStages.Items.Add(stage.Name); }

		public void Clear() { }

		public void CopyImageToClipBoard(Image image) { throw new NotImplementedException(); }

		public void CopDomToClipBoard(string dom, Size screenSize) { throw new NotImplementedException(); }

		public void PasteDomFromClipBoard(AIStage stage, AndroidDomWinTree domTree, SplitContainer splitContainer) { throw new NotImplementedException(); }

		public void CopyStageToClipBoard_Event(object sender, KeyEventArgs e) { throw new NotImplementedException(); }

		public void PasteStageFromClipBoard_Event(object sender, KeyEventArgs e) { throw new NotImplementedException(); }
	}
}
