using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using AiMap.Designer.Entity;
using DorbeZo.Tools.AlbeZa.Model;

namespace AiMap.DorbeZo.UI.Designer {
	/// <summary>
	/// Keeps the step list box and the working area in step with the current stage's steps.
	/// </summary>
	public class StepManager
	{
		public delegate void TurningOnFullScreenHandler();

		/// <summary>
		/// Raised when a step on the working area is double-clicked with the left button: the
		/// step covers the area, whose own double-click turns full screen on.
		/// </summary>
		public event TurningOnFullScreenHandler OnTurningOnFullScreen;

		readonly ListBox lbSteps;

		readonly PictureBox pToRecv;

		readonly Form designer;

		public StepManager(ListBox lbSteps, AIModel model, PictureBox pToRecv, Panel panelDrawing, Form designer)
		{
			this.lbSteps = lbSteps;
			this.pToRecv = pToRecv;
			this.designer = designer;
			MyModel = model;
			lbSteps.KeyDown += CopyStepToClipBoard_Event;
			lbSteps.KeyDown += PasteStepFromClipBoard_Event;
		}

		public AIModel MyModel { get; set; }

		/// <summary>
		/// Shows the step: its list entry, and its control and offset marker on the working area.
		/// A step already shown is left as it is.
		/// </summary>
		public void AddAction(CtrlAction action)
		{
			if (pToRecv.Controls.Contains(action)) {
				return;
			}
			lbSteps.Items.Add(action.Name);
			pToRecv.Controls.Add(action);
			pToRecv.Controls.Add(action.OffSetControl);
			action.OffSetControl.BringToFront();
			action.PlaceOffsetMarker();
			action.MouseDown -= ControlAction_MouseDown;
			action.MouseDown += ControlAction_MouseDown;
			action.OffSetControl.MouseDown -= Marker_MouseDown;
			action.OffSetControl.MouseDown += Marker_MouseDown;
		}

		/// <summary>
		/// Selects the step and drags it (FrmDesigner's DragOver moves it); a double-click with
		/// the left button turns full screen on and opens the step editor.
		/// </summary>
		public void ControlAction_MouseDown(object sender, MouseEventArgs e)
		{
			CtrlAction action = (CtrlAction)sender;
			if (e.Clicks == 2) {
				if (e.Button == MouseButtons.Left) {
					OnTurningOnFullScreen?.Invoke();
					EditAction(action);
				}
				return;
			}
			lbSteps.SelectedIndex = MyModel.CurrentStage.Steps.IndexOf(action);
			action.DoDragDrop(action, DragDropEffects.Move);
		}

		void Marker_MouseDown(object sender, MouseEventArgs e)
		{
			((Control)sender).DoDragDrop(sender, DragDropEffects.Move);
		}

		/// <summary>
		/// Edits the step in FrmStepEditor; its list entry follows a new name.
		/// </summary>
		public void EditAction(CtrlAction action)
		{
			string oldName = action.Name;
			using (FrmStepEditor editor = new FrmStepEditor(action)) {
				editor.ShowDialog(designer);
			}
			if (action.Name != oldName && pToRecv.Controls.Contains(action)) {
				lbSteps.Items[action.ParentStage.Steps.IndexOf(action)] = action.Name;
			}
			action.Invalidate();
		}

		public void MoveStepUp()
		{
			int i = lbSteps.SelectedIndex;
			if (i > 0) {
				SwapWithNext(i - 1);
				lbSteps.SelectedIndex = i - 1;
			}
		}

		public void MoveStepDown()
		{
			int i = lbSteps.SelectedIndex;
			if (i >= 0 && i < lbSteps.Items.Count - 1) {
				SwapWithNext(i);
				lbSteps.SelectedIndex = i + 1;
			}
		}

		/// <summary>
		/// Swaps the step at index with the next one, in the list and in the current stage.
		/// </summary>
		void SwapWithNext(int index)
		{
			List<CtrlAction> steps = MyModel.CurrentStage.Steps;
			CtrlAction step = steps[index];
			steps[index] = steps[index + 1];
			steps[index + 1] = step;
			object item = lbSteps.Items[index];
			lbSteps.Items[index] = lbSteps.Items[index + 1];
			lbSteps.Items[index + 1] = item;
		}

		public void Clear()
		{
			lbSteps.Items.Clear();
			pToRecv.Controls.Clear();
		}

		/// <summary>
		/// Ctrl+C: copies the selected step.
		/// </summary>
		public void CopyStepToClipBoard_Event(object sender, KeyEventArgs e)
		{
			if (e.Control && e.KeyCode == Keys.C && lbSteps.SelectedIndex >= 0) {
				Clipboard.SetText(AIModel.StepToXml(MyModel.CurrentStage.Steps[lbSteps.SelectedIndex]).ToString());
				e.Handled = true;
			}
		}

		/// <summary>
		/// Ctrl+V: adds the step on the clipboard to the current stage under a name not yet used.
		/// </summary>
		public void PasteStepFromClipBoard_Event(object sender, KeyEventArgs e)
		{
			if (e.Control && e.KeyCode == Keys.V && MyModel.CurrentStage != null) {
				XElement root = Utils.ClipboardXml();
				if (root?.Name == "Step") {
					CtrlAction step = AIModel.StepFromXml(root);
					step.Name = Utils.UnusedName(step.Name, MyModel.CurrentStage.Steps.Select(s => s.Name));
					step.ParentStage = MyModel.CurrentStage;
					MyModel.CurrentStage.Steps.Add(step);
					AddAction(step);
					lbSteps.SelectedIndex = lbSteps.Items.Count - 1;
					e.Handled = true;
				}
			}
		}

		public void RunCurrentAction()
		{
			if (lbSteps.SelectedIndex >= 0) {
				MyModel.ExecuteOnlyThisStep(MyModel.CurrentStage, MyModel.CurrentStage.Steps[lbSteps.SelectedIndex]);
			}
		}
	}
}
