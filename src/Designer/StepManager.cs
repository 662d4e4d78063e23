using System;
using System.Windows.Forms;
using AiMap.Designer.Entity;
using DorbeZo.Tools.AlbeZa.Model;

namespace AiMap.DorbeZo.UI.Designer {
	// SKELETON: filled by the editing work (issue 5).
	public class StepManager
	{
		public delegate void TurningOnFullScreenHandler();

		public event TurningOnFullScreenHandler OnTurningOnFullScreen;

		readonly ListBox lbSteps;

		readonly PictureBox pToRecv;

		public StepManager(ListBox lbSteps, AIModel model, PictureBox pToRecv, Panel panelDrawing, Form designer)
		{
			this.lbSteps = lbSteps;
			this.pToRecv = pToRecv;
			MyModel = model;
		}

		public AIModel MyModel { get; set; }

		public void AddAction(CtrlAction action)
		{
			if (!lbSteps.Items.Contains(action.Name)) lbSteps.Items.Add(action.Name);
			if (!pToRecv.Controls.Contains(action)) {
				pToRecv.Controls.Add(action);
				pToRecv.Controls.Add(action.OffSetControl);
				action.PlaceOffsetMarker();
			}
		}

		public void ControlAction_MouseDown(object sender, MouseEventArgs e) { }

		public void EditAction(CtrlAction action) { }

		public void MoveStepUp() { throw new NotImplementedException(); }

		public void MoveStepDown() { throw new NotImplementedException(); }

		public void Clear() { }

		public void CopyStepToClipBoard_Event(object sender, KeyEventArgs e) { throw new NotImplementedException(); }

		public void PasteStepFromClipBoard_Event(object sender, KeyEventArgs e) { throw new NotImplementedException(); }

		public void RunCurrentAction()
		{
			if (lbSteps.SelectedIndex >= 0) {
				MyModel.ExecuteOnlyThisStep(MyModel.CurrentStage, MyModel.CurrentStage.Steps[lbSteps.SelectedIndex]);
			}
		}
	}
}
