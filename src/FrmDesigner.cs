/*
 * Edits a map made of stages, each holding a screen image with step controls laid over it, and
 * runs, saves and exports that map. The constructors build one AIModel and hand the same reference
 * to StageManager, StepManager and the DOM tree view. MyStage follows the stage selected in
 * lbStages, and most handlers act on it. Runs minimise the form and call a model execution method
 * between InitiateExecutionPauser and StopExecutionPauser; the replication run does this on a
 * background thread that reaches the controls through Invoke. HashCode keeps the model hash from
 * the last load or save, and a mismatch triggers the save prompts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DorbeZo.Tools.AlbeZa.Editors;
using DorbeZo.Tools.AlbeZa.Model;
using AiMap.DorbeZo.UI.Designer;
using AiMap.DorbeZo.UI.AndroidDom;
using AiMap.Common;
using AiMap.Common.Coins.Exceptions;
using AiMap.Designer.Entity;
using AiMap.Gateway;
using AiMap.DorbeZo.Core.Android;
using DorbeZo.CSharp.Windows.Forms;

namespace DorbeZo.Tools.AlbeZa.App {
	/// <summary>
	/// Map designer for tools mAided CASE.
	/// </summary>
	public partial class FrmDesigner : Form
	{
		/// <summary>
		/// Last pointer position seen during a drag, in the screen coordinates that DragEventArgs
		/// reports. Each DragOver moves the dragged control by the difference from this point and
		/// then stores the new position.
		/// </summary>
		Point LastDragPoint;

		/// <summary>
		/// While true, both owner-draw handlers return without painting. It is set during LoadModel
		/// and while stages or steps are reordered, because at those times the list items and the
		/// model collections they index into can differ in count or order.
		/// </summary>
		bool isLoadingMap = false;

		/// <summary>
		/// Created on the first mapping-key capture and reused after that; it polls the keyboard
		/// controller every 50 ms while capture is on.
		/// </summary>
		System.Windows.Forms.Timer tTimerRefreshScreenMirror = null;

		/// <summary>
		/// Created once with the form. Its Tick handler is attached when the robot mirror is
		/// switched on and detached when it is switched off.
		/// </summary>
		System.Windows.Forms.Timer tTimerRefreshRobotScreenMirror = new System.Windows.Forms.Timer();

		/// <summary>
		/// The map being edited. newMapMenuItem_Click replaces it with a new instance and passes
		/// the new reference to both managers, which otherwise would keep working on the old model.
		/// </summary>
		AIModel MyModel;

		/// <summary>
		/// Current stage.
		/// </summary>
		AIStage MyStage;

		/// <summary>
		/// Name given to a fresh model and shown in the title bar. GetDefaultStepName declares a
		/// local with the same name, which hides this field inside that method.
		/// </summary>
		string defaultName = "NewMap";

		/// <summary>
		/// Show the ruler over the working area?
		/// </summary>
		bool drawRules = false;

		/// <summary>
		/// Key that triggers the mapping snapshot.
		/// </summary>
		byte mappingKey = (byte)Keys.Snapshot; // 44 = Default: Key to enable mapping procedure

		/// <summary>
		/// DOM Tree object.
		/// </summary>
		AndroidDomWinTree DomTree = null;

		/// <summary>
		/// Parent object that handles all states!
		/// </summary>
		StageManager StagesCtrl = null;

		/// <summary>
		/// Steps object!
		/// </summary>
		StepManager StepsCtrl = null;

		/// <summary>
		/// Hash of the model taken at the last load, save or new map. The open, auto-load and
		/// closing handlers compare it with the current hash to ask about unsaved changes. ClearAll
		/// sets it to 0, so a cleared map counts as changed unless the model hash also happens to
		/// be 0.
		/// </summary>
		int HashCode = 0;

		/// <summary>
		/// Worker thread of the running replication, or null. StopReplication ends it and clears
		/// the field before a new run starts and when the form closes.
		/// </summary>
		Thread tReplicationThread = null;

		/// <summary>
		/// Not assigned in this class and stays null unless a caller sets it. runBackgroundService,
		/// the device menu and the wrapper export handlers call it.
		/// </summary>
		public IAndroidDevice DeviceManager { get; set; }

		/// <summary>
		/// InitializeDesigner overwrites any value set here with a new ElectronTools.
		/// </summary>
		public ElectronTools ETools { get; set; }

		/// <summary>
		/// This property hides the static System.Windows.Forms.MessageBox inside the class, so each
		/// unqualified MessageBox.Show goes through this interface. Calls that need an owner
		/// window, or that run off the UI thread, use the fully qualified static class.
		/// </summary>
		public IMessageBoxBase MessageBox { get; set; } = new MessageBoxBase();

		/// <summary>
		/// Simple constructor
		/// </summary>
		public FrmDesigner() {
			// Must come first, because InitializeDesigner and the model event handlers use the
			// controls it creates.
			InitializeComponent();
			// CreateModel returns true or rethrows, so whenever construction continues past this
			// line, the designer is initialised.
			if (CreateModel()) {
				InitializeDesigner();
			}
			// The hash baseline is taken from the empty model, so the map counts as unchanged
			// until it is edited.
			HashCode = MyModel.CalculateHashCode();
		}

		/// <summary>
		/// It's constructor!
		/// </summary>
		/// <param name="mapPath">Relative or absolute path to the map file.</param>
		/// <param name="runRightNow">Run the map as soon as it is loaded.</param>
		public FrmDesigner(string mapPath, bool runRightNow = false)
		{
			// Setting the state before InitializeComponent makes the form start minimised when the
			// map is run straight away.
			if (runRightNow) {
				WindowState = FormWindowState.Minimized;
			}
			InitializeComponent();
			if (CreateModel()) {
				InitializeDesigner();
				// OpenModel fills the model from the file, and LoadModel then rebuilds the stage
				// and step lists from it.
				this.MyModel.OpenModel(mapPath);
				LoadModel();
				if (runRightNow) {
					// RunMap runs here before the form is shown. The model events it raises call
					// Invoke through AddLogMessage, and Invoke needs the window handle created
					// here.
					CreateHandle();
					RunMap();
				}
			}
			// The baseline is taken after loading, so a map that was just opened counts as
			// unchanged.
			HashCode = MyModel.CalculateHashCode();
		}

		private bool CreateModel()
		{
			try {
				this.MyModel = new AIModel();
				return true;
			}
			catch (CoinsServiceNotFoundException) {
				// Shows an error box and then rethrows, so the constructor that called this ends
				// with the exception and no designer is set up.
				System.Windows.Forms.MessageBox.Show("Doesn't possible define a coins service. Please, verify your GreenCloud Environment by http://agents.localhost:39005/ url", "Error");
				throw;
			}
		}

		void InitializeDesigner()
		{
			// Adds one top-level menu per work directory listed in the settings file before the
			// rest of the designer is set up.
			LoadMapsDirectoriesFromApplicationFile();
			pToRecv.AllowDrop = true;
			MyModel.Name = defaultName;
			// These three handlers report execution progress in the menu captions.
			// newMapMenuItem_Click attaches the same three to each new model.
			MyModel.OnStepInitializing += MyModel_OnStepInitializing;
			MyModel.OnStepFinished += MyModel_OnStepFinished;
			MyModel.OnDataRowFinished += MyModel_OnDataRowFinished;

			UpdateTitle();

			pToRecv.Paint += new PaintEventHandler(PToRecv_Paint);
			splitContainer2.Panel2Collapsed = false;

			// The DOM tree view works on the tree view, the picture box that holds the steps and
			// the property grid. It reports a chosen element through DomActionDefined.
			DomTree = new AndroidDomWinTree("DomTree", tvAndroidDomWinTree, pToRecv, this.propertyGrid1);

			DomTree.ActionsMenu = this.menuDomActions;
			DomTree.DomActionDefined += DomTree_DomActionDefined;

			// Both managers keep their own reference to MyModel, so a replaced model has to be
			// assigned to them as well.
			StagesCtrl = new StageManager(lbStages, MyModel, panelDrawing);
			StagesCtrl.OnClearingStageEditorArea += StageManager_OnClearingStageEditorArea;

			StepsCtrl = new StepManager(lbSteps, MyModel, pToRecv, panelDrawing, this);
			StepsCtrl.OnTurningOnFullScreen += StepManager_OnTurningOnFullScreen;
			// Static Utils members keep the drawing panel and the picture box for the helper
			// methods that render the working area.
			Utils.DrawingPanel = panelDrawing;
			Utils.UserControlsPanel = pToRecv;

			ETools = new ElectronTools();

			// Both list boxes are OwnerDrawFixed, so nothing is painted until these handlers are
			// attached.
			lbStages.DrawItem += new DrawItemEventHandler(lbStages_DrawItem);
			lbSteps.DrawItem += new DrawItemEventHandler(lbSteps_DrawItem);
		}

		private void MyModel_OnStepFinished(AIStage AStage, CtrlAction AAction)
		{
			// Raised while the model executes; the caption reads like "Stage_0: Executing Step_2".
			AddLogMessage(AStage.Name + ": Executing " + AAction.Name);
		}

		private void MyModel_OnStepInitializing(AIStage AStage, CtrlAction AAction, ref bool Handled, ref bool Cancel,ref bool DontShowEvidence)
		{
			AddLogMessage(AStage.Name + ": Executing " + AAction.Name);
		}

		/// <summary>
		/// Marshals a status line to the UI thread. Invoke blocks until the caption is updated; on
		/// the UI thread itself it runs the delegate directly.
		/// </summary>
		private void AddLogMessage(string message)
		{
			// The helper object carries the owner and the message into the parameterless
			// MethodInvoker.
			StatusTextUpdater s = new StatusTextUpdater();
			s.owner = this;
			s.message = message;

			this.Invoke(new MethodInvoker(s.ShowStatusMessage));
		}

		/// <summary>
		/// Reports data-row progress, for example row 3 of 10 in a replication run, through the
		/// same Invoke pattern as AddLogMessage.
		/// </summary>
		private void MyModel_OnDataRowFinished(int currentRow, int totalRows)
		{
			ProgressStatusUpdater s = new ProgressStatusUpdater();
			s.owner = this;
			s.currentRow = currentRow;
			s.totalRows = totalRows;

			this.Invoke(new MethodInvoker(s.UpdateProgressStatus));
		}

		/// <summary>
		/// Installs the device dependencies and starts the Node.js program. Any failure is only
		/// written to the console, so the user gets no dialog.
		/// </summary>
		public void runBackgroundService() {

			try {
				this.DeviceManager.Install();
				this.DeviceManager.RunNodeJS();
			}
			catch (Exception e) {
				Console.WriteLine($"There is a issue to Install notecase dependencies and execution nodejs Program: {e.Message}");
			}
		}

		private void StageManager_OnClearingStageEditorArea()
		{
			ClearScreen();
		}

		/// <summary>
		/// Full screen is requested only while the menu strip is visible; with the menu hidden the
		/// call does nothing.
		/// </summary>
		private void StepManager_OnTurningOnFullScreen()
		{
			if (menu.Visible) SetFullScreen();
		}

		/// <summary>
		/// Turns the element chosen in the DOM tree into a Tap step located by xpath.
		/// ObtainScaledBounds maps the element bounds from the device coordinates onto the stage
		/// image. The name suffix is the current step count, so with three steps the new one ends
		/// in "-3".
		/// </summary>
		private void DomTree_DomActionDefined(AndroidDomElement selectedElement)
		{
			CtrlAction action = new CtrlAction();
			Rectangle bounds = this.DomTree.ObtainScaledBounds(selectedElement.Bounds);

			action.Location = bounds.Location;
			action.Size = bounds.Size;
			action.Name = $"{selectedElement.AlbeZaDomActionName}-{lbSteps.Items.Count}";
			action.ActionName = "Tap";
			action.ComplementaryDomActionName = selectedElement.AlbeZaDomActionName;
			action.SeLocatorString = selectedElement.AlbeZaPythonCriteria;
			action.LocatorType = "xpath";

			action.ParentStage = MyStage;
			MyStage.Steps.Add(action);

			// After AddAction the StepManager mouse-down handler is removed from this step, so
			// clicking it does not trigger that handler.
			StepsCtrl.AddAction(action);
			action.MouseDown -= StepsCtrl.ControlAction_MouseDown;

			// Opens the step editor on the new step before it is redrawn.
			StepsCtrl.EditAction(action);

			action.Refresh();
		}

		private void PToRecv_Paint(object sender, PaintEventArgs e)
		{
			// Paints the ruler over the picture box only while drawRules is true.
			Utils.ToggleRuleRender(drawRules, e.Graphics);
		}

		private void UtilControl_DragEnter(object sender, DragEventArgs e)
		{
			// The start point is kept so the first DragOver moves the control by the distance from
			// where the drag entered.
			LastDragPoint = new Point(e.X, e.Y);
			// Only the first data format is read. Just CtrlAction and CtrlCenter objects get the
			// Move effect; anything else keeps the None effect and cannot be dropped.
			Object obj = e.Data.GetData(e.Data.GetFormats()[0]);

			if (obj is CtrlAction || obj is CtrlCenter) {
				e.Effect = DragDropEffects.Move;
			}
		}

		private void UtilControl_DragOver(object sender, DragEventArgs e)
		{
			Control ctrl = e.Data.GetData(e.Data.GetFormats()[0]) as Control;
			// A file or text dragged in from another program is no control and moves nothing.
			if (ctrl == null) return;
			// Moves by the pointer delta. For example, with the last point at (100,100) and the
			// pointer at (105,98), Left grows by 5 and Top shrinks by 2.
			ctrl.Left -= LastDragPoint.X - e.X;
			ctrl.Top -= LastDragPoint.Y - e.Y;

			if (ctrl is CtrlAction) {
				CtrlAction action = ctrl as CtrlAction;
				// A step's offset control is shifted by the same delta, so the two keep their
				// relative position.
				if (action.OffSetControl != null) {
					action.OffSetControl.Left -= LastDragPoint.X - e.X;
					action.OffSetControl.Top -= LastDragPoint.Y - e.Y;
				}
			}

			// Repaints right away so the control follows the pointer during the drag.
			pToRecv.Refresh();
			LastDragPoint = new Point(e.X, e.Y);
		}

		/// <summary>
		/// Starts at the current item count and counts up until the name is free. With Step_0 and
		/// Step_2 in the list, the count 2 gives Step_2, which is taken, so Step_3 is returned.
		/// </summary>
		private string GetDefaultStepName()
		{
			string defaultName = string.Empty;
			int curItem = lbSteps.Items.Count; //Contabiliza o item padrão
			do {
				defaultName = "Step_" + curItem.ToString();
				curItem++;
			}
			while (lbSteps.Items.IndexOf(defaultName) != -1);

			return defaultName;
		}

		private void btnCreateStep_Click(object sender, System.EventArgs e)
		{
			// A step needs a parent stage, so without a selected stage the method shows an error
			// and stops.
			if (MyStage == null) {
				MessageBox.Show("There is no stage selected. Please, create a stage first.",
					"Stage not found", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			CtrlAction action = new CtrlAction();
			action.Name = GetDefaultStepName();

			// Removing the handler before adding it leaves exactly one subscription.
			action.MouseDown -= StepsCtrl.ControlAction_MouseDown;
			action.MouseDown += StepsCtrl.ControlAction_MouseDown;

			action.ParentStage = MyStage;
			// New steps on Android stages default to a mouse click; other stage types keep the
			// CtrlAction default.
			if (MyStage.Type == StageType.ANDROID) {
				action.ActionName = "MouseClick";
			}

			// The editor is shown first; the step is added to the stage and to the list after it
			// closes.
			StepsCtrl.EditAction(action);

			action.ParentStage = MyStage;
			MyStage.Steps.Add(action);
			StepsCtrl.AddAction(action);
		}

		private void btnCreateStage_Click(object sender, EventArgs e)
		{
			// CreateStage selects the new stage, which makes it MyStage through
			// SelectedIndexChanged, so the properties form that opens next edits it.
			CreateStage();
			lbStages_DoubleClick(sender, null);
		}

		private void CreateStage()
		{
			// Clears the editor area, the step list, the DOM tree and the property grid before the
			// stage is added.
			pToRecv.Controls.Clear();
			lbSteps.Items.Clear();
			DomTree.Clear();
			this.propertyGrid1.SelectedObject = null;

			AIStage stage = new AIStage();
			stage.ParentMap = MyModel;
			// A new stage starts with the bitmap from the resources, and ScreenSize is taken from
			// that bitmap.
			stage.Screen = Properties.Resources.GetBitmapResource2();
			stage.ScreenSize = stage.Screen.Size;
			// A new stage takes the type of the last stage in the map; the first stage of a map
			// becomes a canvas stage.
			stage.Type = MyModel.Stages.Count > 0 ? MyModel.Stages.Last().Type : StageType.CANVAS;
			MyModel.Stages.Add(stage);
			// The number is the list count before the add. With two stages listed, the new stage
			// is named Stage_2.
			stage.Name = "Stage_" + lbStages.Items.Count.ToString();
			StagesCtrl.AddStage(stage, true);
			// Selecting the last entry raises SelectedIndexChanged, which loads the new stage's
			// steps and work area.
			lbStages.SelectedIndex = lbStages.Items.Count - 1;
		}

		private void lbStagesSelectedIndexChanged(object sender, EventArgs e)
		{
			// The source-code button is disabled first and enabled again at the end only if the
			// current stage has source code.
			btnStageCode.Enabled = false;

			// The stage is looked up by the list text. The editor is rebuilt only when the
			// selection names a stage other than MyStage.
			if (lbStages.SelectedIndex >= 0 && MyModel.GetStage(lbStages.SelectedItem.ToString()) != MyStage) {
				// Layout is suspended while the step controls are added and resumed at the end of
				// the branch.
				pToRecv.SuspendLayout();
				pToRecv.Controls.Clear();
				lbSteps.Items.Clear();

				AIStage stage = MyModel.GetStage(lbStages.SelectedItem.ToString());
				MyStage = stage;
				MyModel.CurrentStage = stage;
				// Lets the model switch to the controller for this stage type before the steps are
				// added.
				MyModel.UpdateController(MyStage.Type);

				foreach (CtrlAction action in stage.Steps) {
					StepsCtrl.AddAction(action);
				}

				pToRecv.Refresh();
				UpdateEditArea();
				DomTree.Clear();

				// The DOM panel is shown only for Android stages that have a DOM string; for any
				// other stage it is collapsed.
				if (MyStage.Type == StageType.ANDROID && !string.IsNullOrEmpty(MyStage.DomString)) {
					splitContainer2.Panel2Collapsed = false;
					// The tree scales element bounds from the stored device ScreenSize to the size
					// of the stage bitmap; without a bitmap the size is empty.
					DomTree.ScaledScreenSize = MyStage.Screen == null ? Size.Empty : MyStage.Screen.Size;
					DomTree.LoadAndroidDom(MyStage.DomString, MyStage.ScreenSize);
				}
				else {
					splitContainer2.Panel2Collapsed = true;
				}

				pToRecv.ResumeLayout();
				lbStages.Focus();
			}

			// A null SourceCode makes the comparison false, which leaves the button disabled.
			btnStageCode.Enabled = MyStage.SourceCode?.Length > 0;
		}

		private void lbSteps_DrawItem(object sender, DrawItemEventArgs e)
		{
			// Index -1 comes with an empty list; painting is also skipped while the lists are
			// being rebuilt.
			if (e.Index == -1 || isLoadingMap) return;

			// The step is read from CurrentStage.Steps by list index, so the list order has to
			// match the stage's step order. Steps with an evidence title are drawn underlined in
			// goldenrod.
			if (MyModel.CurrentStage.Steps[e.Index].EvidenceTitle?.Length>0)
			{
				e.DrawBackground();
				using (Font underline = new Font(btnCreateStage.Font.Name, btnCreateStage.Font.Size, FontStyle.Underline)) {
					e.Graphics.DrawString(MyModel.CurrentStage.Steps[e.Index].Name, underline, Brushes.Goldenrod, e.Bounds);
				}
				e.DrawFocusRectangle();
			} else
			{
				e.DrawBackground();
				e.Graphics.DrawString(MyModel.CurrentStage.Steps[e.Index].Name, btnCreateStage.Font, Brushes.Black, e.Bounds);
				e.DrawFocusRectangle();
			}
		}

		private void lbStages_DrawItem(object sender, DrawItemEventArgs e)
		{
			if (e.Index == -1 || isLoadingMap) return;

			// A stage is highlighted when at least one of its steps has an evidence title.
			int countSteps = MyModel.Stages[e.Index].Steps.Count(s => s.EvidenceTitle?.Length > 0);
			if (countSteps>0) {
				e.DrawBackground();
				using (Font underline = new Font(btnCreateStage.Font.Name, btnCreateStage.Font.Size, FontStyle.Underline)) {
					e.Graphics.DrawString(MyModel.Stages[e.Index].Name, underline, Brushes.Goldenrod, e.Bounds);
				}
				e.DrawFocusRectangle();
			} else
			{
				e.DrawBackground();
				e.Graphics.DrawString(MyModel.Stages[e.Index].Name, btnCreateStage.Font, Brushes.Black, e.Bounds);
				e.DrawFocusRectangle();
			}
		}

		private void UpdateTitle()
		{
			// The suffix is added only when the process runs with administrator rights.
			this.Text = MyModel.Name + " - Intelligent map designer " + (GenericUtility.IsAdministrator() ? "[Administrator]" : "");
		}

		private void lbStages_DoubleClick(object sender, EventArgs e)
		{
			CallStagePropertiesForm();
		}

		private void btnStageCode_Click(object sender, EventArgs e)
		{
			CallStagePropertiesForm();
		}

		private void CallStagePropertiesForm()
		{
			// Does nothing when no stage is selected.
			if (MyStage != null)
			{
				FrmStageEditor formstageProperties = new FrmStageEditor();

				// The source code is kept before the dialog so any edit made in it can be detected
				// afterwards and trigger a recompile.
				string oldSourceCode = MyStage.SourceCode;

				formstageProperties.CurrentMapModel = MyModel;
				formstageProperties.StageToEdit = MyStage;
				formstageProperties.DesignerFormInstance = this;
				formstageProperties.ShowDialog();
				// After the dialog each step of the stage is given to AddAction again, so the
				// picture box shows the steps as edited.
				foreach (CtrlAction s in MyStage.Steps) {
					StepsCtrl.AddAction(s);
				}

				if (oldSourceCode != MyStage.SourceCode) {
					MyModel.MustCompileCode = true;
				}

				// Android stage with a DOM: the panel is shown and the tree reloaded. Canvas stage
				// or null DOM: the tree is cleared and the panel collapsed. An Android stage with
				// an empty DOM string matches neither test, so the panel keeps its previous state.
				if (!string.IsNullOrEmpty(MyStage.DomString) && MyStage.Type == StageType.ANDROID)
				{
					splitContainer2.Panel2Collapsed = false;
					// Without a stage bitmap the tree keeps the scale it already had.
					DomTree.ScaledScreenSize = MyStage.Screen==null ? DomTree.ScaledScreenSize : MyStage.Screen.Size;
					DomTree.LoadAndroidDom(MyStage.DomString, MyStage.ScreenSize);
				}

				if(MyStage.Type == StageType.CANVAS ||MyStage.DomString == null)
				{
					DomTree.Clear();
					splitContainer2.Panel2Collapsed = true;
				}

				// The list entry is renamed in place, because the dialog can change the stage
				// name.
				lbStages.Items[lbStages.SelectedIndex] = MyStage.Name;
				btnStageCode.Enabled = MyStage.SourceCode?.Length > 0;

				UpdateEditArea();
			}
		}

		private void UpdateEditArea()
		{
			// With a stage image, Utils builds the working area, in grey scale when that menu item
			// is checked. Without one, a blank 500 by 600 bitmap becomes the background, and both
			// the panel and the picture box are sized to it.
			if (MyStage != null && MyStage.Screen != null) {
				Utils.SetupGraySacaleWorkingArea(buildWorkingSceneMode.Checked,MyModel.CurrentStage, panelDrawing, pToRecv);
			}
			else {
				Image buffer = new Bitmap(500, 600);
				panelDrawing.BackgroundImage = buffer;
				pToRecv.Width = buffer.Width;
				pToRecv.Height = buffer.Height;
				panelDrawing.Width = buffer.Width;
				panelDrawing.Height = buffer.Height;
			}
		}

		/// <summary>
		/// Open the map to edition
		/// </summary>
		private void btnOpenMap_Click(object sender, System.EventArgs e)
		{

			// The prompt offers only Yes or No. With No the changes are dropped once a file is
			// loaded.
			if (HashCode != MyModel.CalculateHashCode()) {
				DialogResult r = MessageBox.Show("The map was changed. Do you want to save it?",
					"Intelligent Map", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
				if (r == DialogResult.Yes) {
					SaveModel();
				}
			}

			OpenFileDialog openDialog = new OpenFileDialog();
			openDialog.Filter = "Intelligent map files|*.aimap;*.ocv";
			// The dialog result is not read. A cancelled dialog leaves FileName empty, File.Exists
			// returns false for it, and nothing is loaded.
			openDialog.ShowDialog();

			if (File.Exists(openDialog.FileName)) {
				this.Cursor = Cursors.WaitCursor;
				MyModel.OpenModel(openDialog.FileName);
				LoadModel();
				HashCode = MyModel.CalculateHashCode();
				this.Cursor = Cursors.Arrow;
			}

			openDialog.Dispose();
		}

		private void LoadModel()
		{
			// Stops owner drawing while the lists are emptied and filled again.
			isLoadingMap = true;

			lbStages.Items.Clear();
			lbSteps.Items.Clear();
			pToRecv.Controls.Clear();
			this.tvAndroidDomWinTree.Nodes.Clear();
			this.propertyGrid1.SelectedObject = null;
			lbSteps.Items.Clear();
			// The lists and step controls are released just above, so a collection here frees what
			// they held before the new map is shown.
			GC.Collect();

			// Releases the bitmap of the previous current stage. MyStage still points at that
			// stage until a new selection changes it.
			if(MyStage!=null && MyStage.Screen!=null)
			{
				MyStage.Screen.Dispose();
				MyStage.Screen = null;
			}

			// Each stage is listed without being selected. CurrentStage ends as the last stage
			// until the selection below changes it.
			foreach (AIStage s in MyModel.Stages) {
				MyModel.CurrentStage = s;
				StagesCtrl.AddStage(s, false);
			}

			if (MyModel.Stages.Count > 0) {
				foreach (CtrlAction ctrl in MyModel.Stages[0].Steps) {
					StepsCtrl.AddAction(ctrl);
				}
			}

			// Drawing is turned back on before index 0 is selected, so the selection change can
			// paint the first stage and its steps.
			isLoadingMap = false;
			if (lbStages.Items.Count > 0) {
				lbStages.SelectedIndex = 0;
			}

			UpdateEditArea();
			this.UpdateTitle();
		}

		private void btnSaveAs_Click(object sender, EventArgs e)
		{
			// A map without a robot author is not saved; IsValidModel has already told the user
			// why.
			if (!IsValidModel()) {
				return;
			}

			SaveModel();
			// A cancelled file dialog writes no map file, so success is not reported.
			if (File.Exists(MyModel.ModelPath)) {
				MessageBox.Show("Map was succesfully saved.", "Intelligent Map", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		private bool IsValidModel()
		{
			// The author is the only field checked here.
			bool isValid = true;

			if (string.IsNullOrEmpty(MyModel.RobotAuthor)) {
				MessageBox.Show("Please, define the robot author in the execution options before saving the map.", "Author",
					MessageBoxButtons.OK, MessageBoxIcon.Stop);
				isValid = false;
			}

			return isValid;
		}

		private void SaveModel()
		{
			// When the map already has a path, it is saved there without showing this dialog.
			SaveFileDialog SaveDialog = new SaveFileDialog();
			SaveDialog.Filter = "Intelligent map|*.aimap|Compiled intelligent map|*.ocv";

			if (string.IsNullOrEmpty(MyModel.ModelPath)) {
				SaveDialog.ShowDialog();

				// An empty FileName means the dialog was cancelled. The format passed on is the
				// extension with its dot, for example ".ocv" for "robot.ocv".
				if (SaveDialog.FileName != string.Empty && Directory.Exists(Path.GetDirectoryName(SaveDialog.FileName))) {
					string formatFromExtension = Path.GetExtension(SaveDialog.FileName);
					MyModel.SaveModel(SaveDialog.FileName, formatFromExtension);
					HashCode = MyModel.CalculateHashCode();
				}
			}
			else {
				// If the saved path's directory no longer exists, nothing is written and HashCode
				// keeps its old value, so the map still counts as changed.
				if (Directory.Exists(Path.GetDirectoryName(MyModel.ModelPath))) {
					string formatFromExtension = Path.GetExtension(MyModel.ModelPath);
					MyModel.SaveModel(MyModel.ModelPath, formatFromExtension);
					HashCode = MyModel.CalculateHashCode();
				}
			}

			UpdateTitle();
		}

		private void btnRunMap_Click(object sender, System.EventArgs e)
		{
			// IsMapEmpty shows its own message when the map has no stages.
			if (!IsMapEmpty()) {
				RunMap();
			}
		}

		private void RunMap()
		{
			// Runs on the UI thread, so the form does not respond until execution ends. The window
			// is minimised and there is a one-second pause before and after execution; the old
			// window state comes back in finally.
			FormWindowState oldState = this.WindowState;
			this.WindowState = FormWindowState.Minimized;
			try {
				Thread.Sleep(1000);
				Utils.ShowAndroidRemoteControl(MyModel);
				MyModel.InitiateExecutionPauser();
				MyModel.ExecuteAll(true);
				Thread.Sleep(1000);
			}
			catch (Exception exception) {
				MessageBox.Show(exception.Message, "Intelligent Map", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
			finally {
				// Payment and stopping the pauser run in finally, so they happen after a
				// successful run and after a failed one.
				PayThisMachineRunning();
				MyModel.StopExecutionPauser();
				this.WindowState = oldState;
			}
		}

		/// <summary>
		/// Global CoinsServerClient calling after excution
		/// </summary>
		private void PayThisMachineRunning()
		{
			AiMap.Common.Coins.CoinService.GetInstance().PeformPayment();
		}

		private void ClearAll()
		{
			// Empties the current model object instead of replacing it. The path and the download
			// and safe-browsing options are reset to their defaults.
			lbStages.Items.Clear();
			lbSteps.Items.Clear();
			if (MyStage != null) {
				MyStage.Clear();
				if (MyStage.Screen != null) {
					MyStage.Screen.Dispose();
				}
				MyStage = null;
			}
			pToRecv.Controls.Clear();
			this.panelDrawing.BackgroundImage = null;
			// The null check skips empty entries in the stage list.
			MyModel.Stages.ForEach(s => s?.Clear());
			MyModel.Stages.Clear();
			MyModel.ModelPath = "";
			MyModel.SeleniumDownloadDefaultDirectory = String.Empty;
			MyModel.SeleniumSafeBrowsingEnabled = true;
			MyModel.SeleniumDownloadPromptForDownload = false;
			MyModel.CurrentStage = null;
			StagesCtrl.Clear();
			StepsCtrl.Clear();
			// Sets the baseline to 0, so the cleared map counts as changed in the next save
			// prompt.
			HashCode = 0;
			DomTree.Clear();
			this.propertyGrid1.SelectedObject = null;
			GC.Collect();
		}

		private void ClearScreen()
		{
			// Clears only the display; the model and its stages stay as they are.
			pToRecv.Controls.Clear();
			DomTree.Clear();
			this.propertyGrid1.SelectedObject = null;
			this.panelDrawing.BackgroundImage = null;
			this.pToRecv.BackgroundImage = null;
			pToRecv.Refresh();
			lbSteps.Items.Clear();
		}

		private void btnSaveMapAsCAO_Click(object sender, System.EventArgs e)
		{
			if (!IsValidModel()) {
				return;
			}

			SaveFileDialog SaveDialog = new SaveFileDialog();
			SaveDialog.Filter = "Intelligent map|*.aimap|Compiled intelligent map|*.ocv|Lua script|*.lua";
			// FilterIndex counts from 1. When the current map path contains "ocv", the compiled
			// format is preselected.
			SaveDialog.FilterIndex = (MyModel.ModelPath != null && Path.GetExtension(MyModel.ModelPath).ToLower().Contains("ocv")) ? 2 : 1;
			SaveDialog.ShowDialog();

			if (SaveDialog.FileName != string.Empty && Directory.Exists(Path.GetDirectoryName(SaveDialog.FileName))) {
				string fileName = SaveDialog.FileName;

				// A name without an extension is used as a folder: "C:\maps\robot" becomes
				// "C:\maps\robot\robot", and then "C:\maps\robot\robot.aimap".
				if (!Path.HasExtension(SaveDialog.FileName)) {
					fileName = Path.Combine(SaveDialog.FileName, Path.GetFileName(SaveDialog.FileName));
					fileName = Path.ChangeExtension(fileName, "aimap");
				}

				// The extension is forced from the chosen filter, so "x.aimap" saved with the
				// script filter becomes "x.lua".
				if (SaveDialog.FilterIndex == 3) {
					fileName = Path.ChangeExtension(fileName, "lua");
					MyModel.ExportModelAsLua(fileName);
				}
				else if (SaveDialog.FilterIndex == 2) {
					fileName = Path.ChangeExtension(fileName, "ocv");
					MyModel.SaveModel(fileName, "ocv");

				}
				else {
					fileName = Path.ChangeExtension(fileName, "aimap");
					MyModel.SaveModel(fileName, "aimap");
				}

				// The baseline is reset even after a script export, which does not save the map
				// itself.
				HashCode = MyModel.CalculateHashCode();
				UpdateTitle();
			}
		}

		private void addImg_Click(object sender, EventArgs e)
		{
			SetScreeMirrorStepperImage(true, false);
		}

		/// <summary>
		/// Utils.GetBufferImage returns the captured image or null. On null the stage keeps its
		/// current screen.
		/// </summary>
		void SetScreeMirrorStepperImage(bool withChallengeCanvasDrawer, bool showRuler)
		{
			Image buffer = Utils.GetBufferImage(withChallengeCanvasDrawer, showRuler, MyModel);

			if (buffer != null) {
				ShowHintMirrorOnScreen(buffer);
			}
		}

		void ShowHintMirrorOnScreen(Image buffer)
		{

			// A capture with no selected stage creates one first, so the image always has a stage
			// to go to.
			if (MyStage == null) {
				CreateStage();
			}

			// The stage keeps its own copy of the bitmap, because the captured buffer is disposed
			// just after. The copy it replaces is released.
			MyStage.Screen?.Dispose();
			MyStage.Screen = new Bitmap(buffer);
			// The DOM tree scales element bounds to the size of the new image.
			DomTree.ScaledScreenSize = buffer.Size;

			buffer.Dispose();

			UpdateEditArea();
		}

		private void buildWorkingSceneMode_Click(object sender, EventArgs e)
		{
			// CheckOnClick has already flipped Checked before Click fires, so the working area is
			// rebuilt in the newly chosen mode.
			if (!IsMapEmpty())
				UpdateEditArea();
		}

		private void p_KeyDown(object sender, KeyEventArgs e)
		{
			// Ctrl+V on the split container pastes a screen image into the current stage, the same
			// as the Paste Actions item.
			if (e.Modifiers == Keys.Control && e.KeyCode == Keys.V)
				SetScreeMirrorStepperImage(true, false);
		}

		private void sobreToolStripMenuItem_Click(object sender, EventArgs e)
		{
			FrmAbout c = new FrmAbout();
			c.ShowDialog();
		}

		private void fecharToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void btnStageUp_Click(object sender, EventArgs e)
		{
			// Moves the selected stage up one place. The list entry is inserted above, selected,
			// and the old entry removed. Example with i=2 in [A,B,C]: insert C at 1 gives
			// [A,C,B,C], select 1, remove index 3 gives [A,C,B]. MoveStageUp applies the same move
			// to the model.
			int i = lbStages.SelectedIndex;

			if (i > 0) {
				isLoadingMap = true;

				// The selection handler is detached so the move does not reload the stage;
				// isLoadingMap stops painting while the list and the model differ.
				lbStages.SelectedIndexChanged -= lbStagesSelectedIndexChanged;
				lbStages.Items.Insert(i - 1, lbStages.SelectedItem);
				lbStages.SelectedIndex = i - 1;
				lbStages.Items.RemoveAt(i + 1);
				MyModel.MoveStageUp(i);

				lbStages.SelectedIndexChanged += lbStagesSelectedIndexChanged;
				isLoadingMap = false;
			}
		}

		private void btnStageBellow_Click(object sender, EventArgs e)
		{
			// Moves the selected stage down by selecting the next entry and moving that one up.
			// Example with i=0 in [A,B,C]: select B, move it up to get [B,A,C], then select index
			// 1, which is A again.
			int i = lbStages.SelectedIndex;
			if (i < lbStages.Items.Count - 1) {
				isLoadingMap = true;

				lbStages.SelectedIndexChanged -= lbStagesSelectedIndexChanged;
				lbStages.SelectedIndex = i + 1;
				btnStageUp_Click(sender, null);
				// btnStageUp_Click attached the handler again and cleared the flag, so both are
				// set once more before the final selection.
				isLoadingMap = true;
				lbStages.SelectedIndexChanged -= lbStagesSelectedIndexChanged;
				lbStages.SelectedIndex = i + 1;

				lbStages.SelectedIndexChanged += lbStagesSelectedIndexChanged;
				isLoadingMap = false;
			}
		}

		private void btnStepUp_Click(object sender, EventArgs e)
		{
			// Painting is off while StepManager reorders the list and the stage's steps.
			isLoadingMap = true;
			StepsCtrl.MoveStepUp();
			isLoadingMap = false;
		}

		private void btnStepDown_Click(object sender, EventArgs e)
		{
			isLoadingMap = true;
			StepsCtrl.MoveStepDown();
			isLoadingMap = false;
		}

		private void changeSelectionDrawerMode_Click(object sender, EventArgs e)
		{
			// The ruler and the mouse coordinate label are shown and hidden together.
			drawRules = !drawRules;
			lblCurCoordMouse.Visible = drawRules;
			pToRecv.Refresh();
		}

		private void findPathToCloseStagesMenuItem_Click(object sender, EventArgs e)
		{
			this.FindPathToCloseStageExec(false);
		}

		private void FindPathToCloseStageExec(bool justCurrentStage)
		{
			// justCurrentStage is false from Run path to designated stage and true from Run
			// checkpoints from home; it goes straight to ExecuteOnlyThisStage.
			AIStage stage = MyStage;
			if (stage == null) {
				MessageBox.Show("There is no stage selected. Please, create a stage first.",
					"Stage not found", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			FormWindowState oldState = this.WindowState;
			this.WindowState = FormWindowState.Minimized;
			try {
				Thread.Sleep(1000);
				MyModel.InitiateExecutionPauser();
				MyModel.ExecuteOnlyThisStage(stage, justCurrentStage);
				Thread.Sleep(500);
			}
			catch (Exception exept) {
				// The error is handed to a background thread. ShowError invokes back onto the UI
				// thread, so the box appears after finally has restored the window.
				new Thread(delegate () {
					this.ShowError(exept.Message);
				}) {
					IsBackground = true
				}.Start();
			}
			finally {
				MyModel.StopExecutionPauser();
				this.WindowState = oldState;
			}
		}

		private delegate void DeviceInfoHandler(SocketDevice deviceInfo);

		private delegate void DeviceInfoCallback(SocketDevice deviceInfo);

		/// <summary>
		/// Lets ShowError pass itself to Invoke when it is called off the UI thread.
		/// </summary>
		private delegate void ShowErrorHandler(object message);

		/// <summary>
		/// Exibe mensaem ao Widnwos Forms a partir de uma instanca de Thread
		/// </summary>
		/// <param name="message"></param>
		public void ShowError(object message)
		{
			// From a worker thread the method re-invokes itself on the UI thread. There it
			// maximises the window through WindowController and shows the message.
			if (this.InvokeRequired) {
				ShowErrorHandler d = new ShowErrorHandler(ShowError);
				this.Invoke(d, new[] { message });
			}
			else {
				WindowController.ShowWindow(this.Handle, WindowController.SW_MAXIMIZE);
				MessageBox.Show(message.ToString(), "Intelligent Map", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		private void findPathToCurStageMenuItem_Click(object sender, EventArgs e)
		{
			this.FindPathToCloseStageExec(true);
		}

		private void StartFromThisStepMenuItem_Click(object sender, EventArgs e)
		{
			// Execution starts at the selected stage, so one has to exist.
			if (MyStage == null) {
				MessageBox.Show("There is no stage selected. Please, create a stage first.",
					"Stage not found", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			FormWindowState oldState = this.WindowState;
			this.WindowState = FormWindowState.Minimized;
			try {
				Thread.Sleep(1000);
				MyModel.InitiateExecutionPauser();
				MyModel.ExecuteFromStage(MyStage);
				Thread.Sleep(500);
			}
			catch (Exception exept) {
				MessageBox.Show(exept.Message, "Intelligent Map", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
			finally {
				MyModel.StopExecutionPauser();
				this.WindowState = oldState;
			}
		}

		private void runSelectionToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Only the step list of the current stage is checked here.
			if (lbSteps.Items.Count == 0) {
				MessageBox.Show("Doesn't exist steps to run.", "Intelligent Map", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}

			FrmRunSelection s = new FrmRunSelection(MyModel);
			// Runs only when the range dialog closes with OK. The stage and step names it returns
			// bound the run.
			if (s.ShowDialog() == DialogResult.OK) {
				FormWindowState oldState = this.WindowState;
				try {
					this.WindowState = FormWindowState.Minimized;
					Thread.Sleep(1000);
					MyModel.InitiateExecutionPauser();
					MyModel.ExecuteFromTo(s.FromStageName, s.FromStepName, s.ToStageName, s.ToStepName);
					Thread.Sleep(500);
				}
				catch (Exception exept) {
					MessageBox.Show(exept.Message, "Intelligent Map", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				}
				finally {
					MyModel.StopExecutionPauser();
					this.WindowState = oldState;
				}
			}
		}

		private void mostrarMarcadorLogicoMenuItem_Click(object sender, EventArgs e)
		{
			// Checked already holds the new state here, because the item uses CheckOnClick.
			Utils.ToggleVisibleControlMenus(pToRecv, mostrarMarcadorLogicoMenuItem.Checked);
		}

		private void myMenu_opcoesDeExecucao_Click(object sender, EventArgs e)
		{
			// Copies the model settings into the options form and copies them back after it
			// closes, whatever the dialog result.
			FrmMapOptions f = new FrmMapOptions();
			f.MapModel = MyModel;
			// The similarity factor is a fraction in the model and a whole percentage in the form:
			// 0.85 shows as 85 and comes back as 0.85. A value such as 0.856 is rounded to 86 and
			// returns as 0.86.
			f.SimilarityFactor = Convert.ToInt32(MyModel.ImageSimilarityFactor * 100f);
			f.NumRetry = MyModel.NumRetryStep;
			f.ExternalDotNetPluginFolder = MyModel.ExternalDotNetPluginFolder;
			f.SeleniumWebBrowser = MyModel.SeleniumWebBrowser;
			f.SeleniumScreenWidth = MyModel.SeleniumScreenWidth;
			f.SeleniumScreenHeight = MyModel.SeleniumScreenHeight;
			f.SeleniumPageLoadStrategy = MyModel.SeleniumPageLoadStrategy;
			f.SeleniumDownloadDefaultDirectory = MyModel.SeleniumDownloadDefaultDirectory;
			f.SeleniumPromptForDownloadFiles = MyModel.SeleniumDownloadPromptForDownload;
			f.SeleniumSafeBrowsingEnabled = MyModel.SeleniumSafeBrowsingEnabled;
			f.LogFolderPath = MyModel.LogFolderPath;
			f.CsvPath = MyModel.CsvFilePath;
			f.Key4Snapshot = mappingKey;
			f.MapDataFilterStatement = MyModel.MapDataSqlFilterStatement;
			f.MapDataExcelLoadInstructions = MyModel.MapDataExcelLoadInstructions;
			f.AppiumCapabilities = MyModel.AppiumCapabilities;
			f.UseSeleniumStandAloneServer = MyModel.SeleniumUseStandAloneServer;
			f.ActivateNetworkLimitations = MyModel.ActivateNetworkLimitations;
			f.RobotAuthor = MyModel.RobotAuthor;
			f.ShowDialog();
			MyModel.RobotAuthor = f.RobotAuthor;
			MyModel.ImageSimilarityFactor = f.SimilarityFactor / 100f;
			MyModel.NumRetryStep = f.NumRetry;
			MyModel.LogFolderPath = f.LogFolderPath;
			MyModel.CsvFilePath = f.CsvPath;
			MyModel.ExternalDotNetPluginFolder = f.ExternalDotNetPluginFolder;
			MyModel.SeleniumWebBrowser = f.SeleniumWebBrowser;
			MyModel.SeleniumScreenHeight = f.SeleniumScreenHeight;
			MyModel.SeleniumScreenWidth = f.SeleniumScreenWidth;
			MyModel.SeleniumPageLoadStrategy = f.SeleniumPageLoadStrategy;
			MyModel.SeleniumDownloadDefaultDirectory = f.SeleniumDownloadDefaultDirectory;
			MyModel.SeleniumDownloadPromptForDownload = f.SeleniumPromptForDownloadFiles;
			MyModel.SeleniumSafeBrowsingEnabled = f.SeleniumSafeBrowsingEnabled;
			MyModel.SeleniumUseStandAloneServer = f.UseSeleniumStandAloneServer;
			MyModel.ActivateNetworkLimitations = f.ActivateNetworkLimitations;
			MyModel.MapDataSqlFilterStatement = f.MapDataFilterStatement;
			MyModel.MapDataExcelLoadInstructions = f.MapDataExcelLoadInstructions;
			MyModel.AppiumCapabilities = f.AppiumCapabilities;
			mappingKey = f.Key4Snapshot;
			// The mapping key is registered again with the keyboard controller, if the model has
			// one, so a new key takes effect at once.
			MyModel.KeyboardController?.KeyPauseInit(mappingKey);
		}

		void SetAllOffsetTo00Click(object sender, EventArgs e)
		{
			// Resets step offsets across the whole map; the repaint shows the moved markers.
			MyModel.SetAllOffsetTo00();
			pToRecv.Refresh();
		}

		private void UtilControl_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			// Only a left double-click on the picture box switches to full screen.
			if (e.Button == MouseButtons.Left) {
				SetFullScreen();
			}
		}

		private void SetFullScreen() {
			Utils.FullScreen(this, menu, splitContainer1, splitContainer2);
		}
		private void fullScreenToolStripMenuItem_Click(object sender, EventArgs e) {
			SetFullScreen();
		}
		private void setStageOffsetTo00MenuItem_Click(object sender, EventArgs e)
		{
			if (IsMapEmpty())
			{
				return;
			}

			// Resets offsets only for the selected stage. IsMapEmpty has already shown its message
			// when there are no stages.
			MyModel.SetStageOffsetTo00(MyStage);
			pToRecv.Refresh();
		}

		//Assemble the map to code
		private void packageMapToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Utils.PackageMap(this,MyModel);
		}

		private void btnCreateNewMap_Click(object sender, EventArgs e)
		{
			// Empties the current model object instead of making a new one, unlike the New item.
			ClearAll();
		}

		private void replicateToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (!IsMapEmpty()) {
				// Shows the Loading caption while the replication starts. RunWithCsvFile hides it
				// in its finally block.
				loadingCaption.Text = "Loading...";
				loadingCaption.Visible = true;
				executionProcess.Visible = false;
				this.runReplicator();
			}
		}

		private void runReplicator()
		{
			try {
				// Replication needs the data file at CalculateCsvFilePath. Without it the user can
				// open the options dialog, and nothing is run.
				if (!File.Exists(MyModel.CalculateCsvFilePath())) {
					DialogResult r = MessageBox.Show("In order to work properly it is necessary to load robot data files. Do you wnat to load them?", "Intelligent Map", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					if (r == DialogResult.Yes) {
						myMenu_opcoesDeExecucao_Click(this, null);
					}
				}
				else {
					this.WindowState = FormWindowState.Minimized;
					// Any earlier replication is stopped first, so at most one worker thread runs.
					StopReplication();
					tReplicationThread = new Thread(RunWithCsvFile);
					// The pauser is started on the UI thread before the worker starts.
					MyModel.InitiateExecutionPauser();
					// A background thread does not keep the process alive when the form closes.
					tReplicationThread.IsBackground = true;
					tReplicationThread.Start();
				}
			}
			catch (Exception ex) {
				MessageBox.Show(ex.Message, "Intelligent Map", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		private void StopReplication()
		{
			// Also called from FormClosing, so it copes with a null model and with no running
			// thread.
			if (MyModel != null) {
				MyModel.StopExecutionPauser();
			}

			if (tReplicationThread != null) {
				tReplicationThread.Abort();
				tReplicationThread = null;
				GC.Collect();
			}
		}

		private void RunWithCsvFile()
		{
			try {
				// Runs on the worker thread. ExecuteWithCsvFile returns the errors collected
				// during the run, and the success message is shown only when that list is empty.
				List<Exception> errors = MyModel.ExecuteWithCsvFile();
				ShowExecutionErrors(errors);
				if (errors.Count == 0) {
					this.Invoke(new MethodInvoker(ShowExecutionFinished));
				}
			}
			catch (Exception ex) {
				// Controls are touched only through Invoke, because this method runs on the worker
				// thread.
				this.Invoke(new MethodInvoker(() => {
					this.WindowState = FormWindowState.Maximized;
					System.Windows.Forms.MessageBox.Show(this, ex.Message, "Intelligent Map", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				}));
			}
			finally {
				// Payment, stopping the pauser and hiding the captions happen after success and
				// after failure alike.
				PayThisMachineRunning();
				MyModel.StopExecutionPauser();
				this.Invoke(new MethodInvoker(HideStatusCaptions));
			}
		}

		private static void ShowExecutionErrors(List<Exception> errors)
		{
			// Builds one text with, for each error, the keys of its Data dictionary on separate
			// lines and then its message.
			if (errors.Any()) {
				StringBuilder sb = new StringBuilder();
				foreach (Exception error in errors) {
					foreach (DictionaryEntry entry in error.Data) {
						sb.AppendLine(entry.Key.ToString());
					}
					sb.AppendLine(error.Message);
				}
				// A new TopMost form is used as the owner so the message appears above the
				// minimised designer. The call comes from the worker thread, which disposes the
				// owner once the message is closed.
				using (Form owner = new Form() { TopMost = true }) {
					System.Windows.Forms.MessageBox.Show(owner, sb.ToString(), "Execution errors", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				}
			}
		}

		private void ShowExecutionFinished()
		{
			// Called through Invoke, so it runs on the UI thread and restores the window before
			// the message.
			this.WindowState = FormWindowState.Maximized;
			System.Windows.Forms.MessageBox.Show(this, "Execution finished successfully.", "Intelligent Map", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private void HideStatusCaptions()
		{
			executionProcess.Visible = false;
			loadingCaption.Visible = false;
		}

		private void mappingKeyMenuItem_Click(object sender, EventArgs e)
		{
			ToggleMappingKeyCapture();
		}

		private void ToggleMappingKeyCapture()
		{
			// Checked is managed here, not through CheckOnClick. Turning capture on registers the
			// key, creates the 50 ms timer once and starts it; turning it off stops the timer.
			if (!mappingKeyMenuItem.Checked) {
				MyModel.KeyboardController.KeyPauseInit(mappingKey);
				if (tTimerRefreshScreenMirror == null) {
					tTimerRefreshScreenMirror = new System.Windows.Forms.Timer();
					tTimerRefreshScreenMirror.Tick += TimerRefreshScreenMirror_Tick;
					tTimerRefreshScreenMirror.Interval = 50;
				}
				mappingKeyMenuItem.Checked = true;
				tTimerRefreshScreenMirror.Start();
			}
			else {
				mappingKeyMenuItem.Checked = false;
				tTimerRefreshScreenMirror.Stop();
			}
		}

		private void TimerRefreshScreenMirror_Tick(object sender, EventArgs e)
		{
			bool showRuler = false;
			// A false result from the keyboard controller starts a capture, and showRuler comes
			// back by ref to decide whether the ruler is drawn. A null controller gives null,
			// which is not false, so nothing happens.
			if (MyModel.KeyboardController?.KeyPauseCheckIfContinue(ref showRuler) == false) {
				if (MyStage != null) {
					SetScreeMirrorStepperImage(false, showRuler);
				}
				else {
					System.Windows.Forms.MessageBox.Show(this, "Select a stage before capturing the screen.", "Mapping key", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
		}

		private void robotScreenMirrorMenuItem_Click(object sender, EventArgs e)
		{
			// Checked still holds the old state here; it is flipped only at the end of the method.
			if (robotScreenMirrorMenuItem.Checked) {
				tTimerRefreshRobotScreenMirror.Stop();
				tTimerRefreshRobotScreenMirror.Tick -= TimerRefreshRobotScreenMirror_Tick;
			}
			else {
				MyModel.KeyboardController.KeyPauseInit(mappingKey);
				tTimerRefreshRobotScreenMirror.Interval = 50;
				// Tick is attached each time the mirror is switched on and detached when it is
				// switched off, so each tick runs the handler once.
				tTimerRefreshRobotScreenMirror.Tick += TimerRefreshRobotScreenMirror_Tick;
				tTimerRefreshRobotScreenMirror.Start();
			}
			robotScreenMirrorMenuItem.Checked = !robotScreenMirrorMenuItem.Checked;
		}

		private void TimerRefreshRobotScreenMirror_Tick(object sender, EventArgs e)
		{
			bool showRuler = false;
			// On each key signal the key is registered again, a new stage is created and the
			// capture is stored in it, so each press adds one stage.
			if (!MyModel.KeyboardController.KeyPauseCheckIfContinue(ref showRuler)) {
				MyModel.KeyboardController.KeyPauseInit(mappingKey);
				CreateStage();
				SetScreeMirrorStepperImage(false, showRuler);
			}
		}

		private void newMapMenuItem_Click(object sender, EventArgs e)
		{
			// Clears the old model before a new one replaces it.
			ClearAll();
			// A fresh model replaces the old one. The managers receive the new reference, and the
			// step, finish and data-row event handlers of InitializeDesigner are attached to it.
			MyModel = new AIModel();
			MyModel.Name = defaultName;
			MyModel.OnStepInitializing += MyModel_OnStepInitializing;
			MyModel.OnStepFinished += MyModel_OnStepFinished;
			MyModel.OnDataRowFinished += MyModel_OnDataRowFinished;
			StepsCtrl.MyModel = MyModel;
			StagesCtrl.MyModel = MyModel;
			UpdateTitle();
			HashCode = MyModel.CalculateHashCode();
		}

		private void FrmDesigner_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Replication is stopped before the save prompt.
			StopReplication();

			if (HashCode != MyModel.CalculateHashCode()) {
				DialogResult r = MessageBox.Show("The map was changed. Do you want to save it before closing?",
					"Intelligent Map", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
				// Yes saves and closes, No closes without saving, and Cancel keeps the form open.
				if (r == DialogResult.Yes) {
					SaveModel();
				}

				if (r == DialogResult.Cancel) {
					e.Cancel = true;
					return;
				}
			}
		}

		private void useMapAsCSharpClassToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The generator needs a map that was saved or loaded from a file.
			if (string.IsNullOrEmpty(MyModel.ModelPath)) {
				MessageBox.Show("Load robot before try to send!", "Intelligent Map",
					MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			FrmArchitectureGenerator f = new FrmArchitectureGenerator();
			f.Model = MyModel;
			f.ShowDialog();
		}

		private void btnSuppervisorMode_Click(object sender, EventArgs e)
		{
			// Checked is toggled by hand and copied to the model, which reads it when a run
			// starts.
			btnSuppervisorMode.Checked = !btnSuppervisorMode.Checked;
			MyModel.RunInSupervisedMode = btnSuppervisorMode.Checked;
		}

		private void menuWorkPlaces_Click(object sender, EventArgs e)
		{
			// The "-" item in the menu bar opens the same work directory dialog as Select Base.
			SelectDirectoriesOfWorkMenuItem_Click(sender, e);
		}

		private void bundleMapToWebServiceLayerToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SaveFileDialog SaveDialog = new SaveFileDialog();
			SaveDialog.Filter = "Java REST client class|*.java";
			// The default file name is the model name plus "Client", for example "LoginClient" for
			// a map named "Login".
			SaveDialog.FileName = $"{MyModel.Name}Client";

			if (MyModel.ModelPath != null) {
				SaveDialog.InitialDirectory = Path.GetDirectoryName(MyModel.ModelPath);
			}

			SaveDialog.ShowDialog();

			if (SaveDialog.FileName != string.Empty && Directory.Exists(Path.GetDirectoryName(SaveDialog.FileName))) {
				string fileName = SaveDialog.FileName;

				// A name without an extension is used as a folder, as in the map save:
				// "C:\out\Login" becomes "C:\out\Login\Login.java".
				if (!Path.HasExtension(SaveDialog.FileName)) {
					fileName = Path.Combine(SaveDialog.FileName, Path.GetFileName(SaveDialog.FileName));
					fileName = Path.ChangeExtension(fileName, "java");
				}

				MyModel.ExportModelAsJavaRestClientClass(fileName);
			}
		}

		private void bundleMapAsCSharpClassToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SaveFileDialog SaveDialog = new SaveFileDialog();
			SaveDialog.Filter = "C# embedded class|*.cs|C# REST client class|*.cs";
			SaveDialog.FileName = $"{MyModel.Name}Client";

			if (MyModel.ModelPath != null) {
				SaveDialog.InitialDirectory = Path.GetDirectoryName(MyModel.ModelPath);
			}

			SaveDialog.ShowDialog();

			if (SaveDialog.FileName != string.Empty && Directory.Exists(Path.GetDirectoryName(SaveDialog.FileName))) {
				string fileName = SaveDialog.FileName;

				if (!Path.HasExtension(SaveDialog.FileName)) {
					fileName = Path.Combine(SaveDialog.FileName, Path.GetFileName(SaveDialog.FileName));
					fileName = Path.ChangeExtension(fileName, "cs");
				}

				// Both filters save .cs files. Index 1 writes the embedded class and index 2 the
				// REST client class.
				if (SaveDialog.FilterIndex == 1) {
					MyModel.ExportModelAsCSharpEmbeddedClass(fileName);
				}

				if (SaveDialog.FilterIndex == 2) {
					MyModel.ExportModelAsCSharpRestClientClass(fileName);
				}
			}
		}

		private void myMenu_exportOcr_Click(object sender, EventArgs e)
		{
			try {
				DialogResult s = System.Windows.Forms.MessageBox.Show("Do you like to load OCR datasets from DB?", "Exportar OCR", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

				// Yes loads the datasets from the database first. A false result means there was
				// nothing to export.
				if (MyModel.GenerateCSVFile(s == DialogResult.Yes)) {
					System.Windows.Forms.MessageBox.Show("OCR CSV files were successfully exported!.", "Intelligent Map", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				else {
					System.Windows.Forms.MessageBox.Show("There is not OCR dataset to export", "Intelligent Map", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			catch (Exception ex) {
				System.Windows.Forms.MessageBox.Show("There is a problem to export OCR dataset: " + ex.Message);
			}
		}

		private void bundleMapToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Utils.PackageJSONMap(this,this.MyModel);
		}

		private void howDevice_Click(object sender, EventArgs e)
		{
			// Needs DeviceManager to have been set by the caller.
			DeviceManager.WindowDevices();
			Utils.ManageWebRemoteControl("RemoteDevices");
		}

		private void copyDomMenuItem_Click(object sender, EventArgs e)
		{
			// The DOM string is copied with the stage's stored screen size. IsMapEmpty only
			// ensures the map has stages, not that a stage is selected.
			if (!IsMapEmpty()) {
				StagesCtrl.CopDomToClipBoard(MyStage.DomString, MyStage.ScreenSize);
			}
		}

		private void copyImageMenuItem_Click(object sender, EventArgs e)
		{
			// Copies only when the stage has an image.
			if (!IsMapEmpty() && MyStage.Screen != null) {
				StagesCtrl.CopyImageToClipBoard(MyStage.Screen);
			}
		}

		private void pasteImageMenuItem_Click(object sender, EventArgs e)
		{
			if (!IsMapEmpty() && MyStage != null) {
				SetScreeMirrorStepperImage(true, false);
			}
		}

		private void pasteDomMenuItem_Click(object sender, EventArgs e)
		{
			if (!IsMapEmpty()) {
				// StageManager loads the pasted DOM into the stage and the tree and may show the
				// DOM panel.
				StagesCtrl.PasteDomFromClipBoard(MyStage, DomTree, splitContainer2);
			}
		}

		private void exportMapToSocketServer_Click(object sender, EventArgs e)
		{
			if (IsMapEmpty()) {
				return;
			}

			// The wrapper needs a map that was saved or loaded from a file.
			if (string.IsNullOrEmpty(MyModel.ModelPath)) {
				MessageBox.Show("Load robot before try to send!", "Intelligent Map", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			// The string sent depends on the selected stage's type, but both go to WindowLogin
			// with the same mode string and the map name.
			if (MyStage.Type == StageType.ANDROID) {
				String device = Utils.GetOffuscatedMapString(this,this.MyModel);
				DeviceManager.WindowLogin(device, "DESIGNER_TO_ANDROID_INVOCATION", MyModel.Name);
			}
			else {
				String entity = Utils.GetObffuscatedEntityMapString(this.MyModel);
				DeviceManager.WindowLogin(entity, "DESIGNER_TO_ANDROID_INVOCATION", MyModel.Name);
			}

			Utils.ManageWebRemoteControl("RemoteWrapper");
		}

		private void DownloadTestCaseSocketServices(object sender, EventArgs e)
		{
			// The download mode takes no map path or name, so both are empty.
			DeviceManager.WindowLogin("", "DESIGNER_DOWNLOAD_OPTION", "");
		}

		private void exportMapToSocketServerAndShowLib_Click(object sender, EventArgs e)
		{
			// Sends the saved map path and opens the remote web view.
			DeviceManager.WindowLogin(MyModel.ModelPath, "DESIGNER_TO_WEB_INVOCATION_RUN_RIGTH_NOW", MyModel.Name);
			Utils.ManageWebRemoteControl("RemoteWeb");
		}

		private bool IsMapEmpty()
		{
			// Shows the message itself, so callers only need to return on true.
			if (MyModel.Stages.Count == 0) {
				MessageBox.Show("There are no stages in the map.", "Intelligent Map", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return true;
			}

			return false;
		}

		private void menuGlobalsStepSourceCode_Click(object sender, EventArgs e)
		{
			FrmGlobalSourceCode f = new FrmGlobalSourceCode();
			f.CurrentMapModel = MyModel;
			f.ShowDialog();
		}

		private void btnPauseExecutionWithinStep_Click(object sender, EventArgs e)
		{
			// Set when the Loading caption is clicked; the model reads this flag.
			MyModel.PauseExecution = true;
		}

		private void LoadMapsDirectoriesFromApplicationFile()
		{
			// Items added by an earlier call are removed first. Disposing an item removes it from
			// the menu and shifts the items after it down, so i is stepped back.
			for (int i = 0; i < this.menu.Items.Count; i++) {
				if (this.menu.Items[i].Tag != null && this.menu.Items[i].Tag.Equals("autoLoadStage")) {
					this.menu.Items[i].Dispose();
					i--;
				}
			}

			String assemblyDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
			// The file sits next to the executable and lists one directory per line. A missing
			// file means no directory menus are added.
			string mruDirectoriesPath = Path.Combine(assemblyDirectory, "mru.ini");
			if (!File.Exists(mruDirectoriesPath)) {
				return;
			}

			var lines = File.ReadAllLines(mruDirectoriesPath);
			foreach (String path in lines) {
				// Lines naming directories that do not exist are skipped.
				if (Directory.Exists(path)) {
					String pathShortName = new DirectoryInfo(path).Name;
					// The suffix is appended to the name that was already extended: "maps" taken
					// gives "maps+1", and if that is also taken, "maps+1+2".
					if (IsMenuAlreadyExist(pathShortName)) {
						int pathShortNameIndicator = 0;
						do {
							pathShortNameIndicator++;
							pathShortName += $"+{pathShortNameIndicator}";
						}
						while (IsMenuAlreadyExist(pathShortName));
					}
					ToolStripMenuItem item = new ToolStripMenuItem(pathShortName);
					// The tag marks the item for removal on the next reload. The tooltip holds the
					// full path, which RefreshStages_DropDown reads back.
					item.Tag = "autoLoadStage";
					item.ToolTipText = path;
					item.DropDownOpening += RefreshStages_DropDown;
					this.menu.Items.Add(item);
					AddAutoLoadStageItems(item, path);
				}
			}
		}

		private void RefreshStages_DropDown(object sender, EventArgs e)
		{
			ToolStripMenuItem menu = sender as ToolStripMenuItem;
			// The file list is refreshed each time the menu opens. A directory that has gone away
			// removes its menu.
			if (Directory.Exists(menu.ToolTipText)) {
				AddAutoLoadStageItems(menu, menu.ToolTipText);
			}
			else {
				menu.Dispose();
			}
		}

		private void AddAutoLoadStageItems(ToolStripMenuItem menu, string path)
		{
			try {
				// Searches all subfolders for map files and keeps the dropdown at exactly one item
				// per file: placeholders are added, or surplus items removed from the front. Texts
				// drop the folder and its separator: with "C:\maps" (7 characters),
				// "C:\maps\sub\a.aimap" is shown as "sub\a.aimap".
				int dirLength = path.Length + 1;
				FileInfo[] files = new DirectoryInfo(path).GetFiles("*.aimap", SearchOption.AllDirectories);
				int fileAutoLoadSize = (files.Length - menu.DropDownItems.Count);

				if (fileAutoLoadSize > 0) {
					for (int i = 0; i < fileAutoLoadSize; i++)
						menu.DropDownItems.Add(i.ToString(), null, btnAutoLoadMuItem_Click);
				}

				if (fileAutoLoadSize < 0) {
					for (int i = 0; i > fileAutoLoadSize; i--)
						menu.DropDownItems.RemoveAt(0);
				}
				

				for (int i = 0; i < files.Length; i++) {
					menu.DropDownItems[i].Text = files[i].FullName.Substring(dirLength);
					// The tag holds the full file path, which btnAutoLoadMuItem_Click opens.
					menu.DropDownItems[i].Tag = files[i].FullName;
				}
			}
			catch (Exception exception) {
				// Any failure while reading the directory is shown as a warning naming the
				// directory.
				MessageBox.Show($"Directory:{path} \n Error:{exception.Message}","Error MsgBox", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// This MenuItem load a map document file from a existing path.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnAutoLoadMuItem_Click(object sender, EventArgs e)
		{
			ToolStripMenuItem item = sender as ToolStripMenuItem;
			try {
				// Like the open dialog, the prompt offers only Yes or No before the chosen map
				// replaces the current one.
				if (HashCode != MyModel.CalculateHashCode()) {
					DialogResult r = MessageBox.Show("The map was changed. Do you want to save it?",
						"Intelligent Map", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
					if (r == DialogResult.Yes) {
						SaveModel();
					}
				}

				this.Cursor = Cursors.WaitCursor;
				MyModel.OpenModel(item.Tag.ToString());
				LoadModel();
				HashCode = MyModel.CalculateHashCode();
			}
			finally {
				// The cursor is restored even if opening fails; the exception still goes to the
				// caller.
				this.Cursor = Cursors.Arrow;
			}
		}

		private bool IsMenuAlreadyExist(String menuCaption)
		{
			foreach (ToolStripMenuItem menus in menu.Items) {
				// Names are compared without regard to case, so "Maps" and "maps" count as the
				// same.
				if (menus.Text.ToUpper().Equals(menuCaption.ToUpper())) {
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Shows the form that defines the work directories and reloads them.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void SelectDirectoriesOfWorkMenuItem_Click(object sender, EventArgs e)
		{
			FrmDirectoriesOfWork f = new FrmDirectoriesOfWork();
			DialogResult dr = f.ShowDialog();
			// The directory menus are rebuilt only when the dialog closes with OK.
			if (dr == DialogResult.OK) {
				LoadMapsDirectoriesFromApplicationFile();
			}
		}

		private void MeuOCR_Click(object sender, EventArgs e)
		{
			// Sends the current stage image as a base64 string.
			this.ETools.getOCR(MyModel.GetBase64CurrentStageString());
		}

		/// <summary>
		/// This action run just one action in the selected step in the steps list
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void RunCurrentActionMenu_Click(object sender, EventArgs e)
		{
			try {
				// Runs the selected step. A failure is reported through a background thread and
				// ShowError, the same as the stage runs.
				this.StepsCtrl.RunCurrentAction();
				return;
			}
			catch (Exception ex) {
				new Thread(delegate () {
					this.ShowError(ex.Message);
				}) {
					IsBackground = true
				}.Start();
			}
		}

		private void OcrToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.ETools.linkToGreenCloud();
		}

		/// <summary>
		/// This action export the current map as a Maven test class.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void myMenu_exportJavaClass_Click(object sender, EventArgs e)
		{
			SaveFileDialog dialog = new SaveFileDialog();
			dialog.Filter = "Maven test class|*.java";
			// The default name is the model name plus "Spec.java".
			dialog.FileName = MyModel.Name + "Spec.java";

			if (MyModel.ModelPath != null) {
				dialog.InitialDirectory = Path.GetDirectoryName(MyModel.ModelPath);
			}

			dialog.ShowDialog();

			if (dialog.FileName != string.Empty && Directory.Exists(Path.GetDirectoryName(dialog.FileName))) {
				string fileName = dialog.FileName;

				// A name without an extension is used as a folder, as in the other exports, and
				// gets a .java file inside it.
				if (!Path.HasExtension(dialog.FileName)) {
					fileName = Path.Combine(dialog.FileName, Path.GetFileName(dialog.FileName));
					fileName = Path.ChangeExtension(fileName, "java");
				}

				MyModel.ExportSeleniumContentToFile(fileName);
			}
		}

		private void CopyAllDOMTreeSetupToClipBoard(object sender, EventArgs args)
		{
			// Builds Ctrl+C and Ctrl+V key events, so the menu items reuse the managers' keyboard
			// copy and paste handlers.
			KeyEventArgs e = new KeyEventArgs(Keys.C | Keys.Control);
			StepsCtrl.CopyStepToClipBoard_Event(this, e);
		}

		private void PastAllDOMFromClipBoard(object sender, EventArgs args)
		{
			KeyEventArgs e = new KeyEventArgs(Keys.V | Keys.Control);
			StepsCtrl.PasteStepFromClipBoard_Event(this, e);
		}

		private void CopyAllStagesActionsToClipBoard(object sender, EventArgs args)
		{
			KeyEventArgs e = new KeyEventArgs(Keys.C | Keys.Control);
			StagesCtrl.CopyStageToClipBoard_Event(this, e);
		}

		private void PastAllStagesActionsFromClipBoard(object sender, EventArgs args)
		{
			KeyEventArgs e = new KeyEventArgs(Keys.V | Keys.Control);
			StagesCtrl.PasteStageFromClipBoard_Event(this, e);
		}

		private void lbSteps_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Shows the executed value only when the selected index is valid for the current
			// stage's steps.
			if (MyModel.CurrentStage != null && MyModel.CurrentStage.Steps.Count > lbSteps.SelectedIndex && lbSteps.SelectedIndex != -1) {
				CtrlAction ctrlElement = MyModel.CurrentStage.Steps[lbSteps.SelectedIndex];
				labelExpectedValue.Text = "Executed Value: " + ctrlElement.Value.ToString();
			}
		}

		private void UserControl1_MouseMove(object sender, MouseEventArgs e)
		{
			// Coordinates are relative to the picture box and are shown on the label that comes up
			// with the ruler.
			lblCurCoordMouse.Text = $"Mouse ({e.X}, {e.Y})";
		}

		/// <summary>
		/// Carries the message into the parameterless MethodInvoker that AddLogMessage passes to
		/// Invoke; it runs on the UI thread.
		/// </summary>
		private sealed class StatusTextUpdater
		{
			public FrmDesigner owner;
			public string message;

			internal void ShowStatusMessage()
			{
				owner.executionProcess.Visible = true;
				owner.executionProcess.Text = message;
			}
		}

		/// <summary>
		/// Carries the row numbers for Invoke; the caption reads, for example, "Row 3 of 10".
		/// </summary>
		private sealed class ProgressStatusUpdater
		{
			public FrmDesigner owner;
			public int currentRow;
			public int totalRows;

			internal void UpdateProgressStatus()
			{
				owner.loadingCaption.Visible = true;
				owner.loadingCaption.Text = string.Format("Row {0} of {1}", currentRow, totalRows);
			}
		}
	}
}
