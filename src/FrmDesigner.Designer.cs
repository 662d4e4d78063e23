using System;
using System.Windows.Forms;

namespace DorbeZo.Tools.AlbeZa.App
{
	partial class FrmDesigner
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Method required for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDesigner));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel_1 = new System.Windows.Forms.Panel();
            this.btnStageCode = new System.Windows.Forms.Button();
            this.btnStageBellow = new System.Windows.Forms.Button();
            this.btnStageUp = new System.Windows.Forms.Button();
            this.lbStages = new System.Windows.Forms.ListBox();
            this.btnCreateStage = new System.Windows.Forms.Button();
            this.tableLayoutPanel_2 = new System.Windows.Forms.Panel();
            this.labelExpectedValue = new System.Windows.Forms.Label();
            this.btnStepDown = new System.Windows.Forms.Button();
            this.btnStepUp = new System.Windows.Forms.Button();
            this.lbSteps = new System.Windows.Forms.ListBox();
            this.btnCreateStep = new System.Windows.Forms.Button();
            this.lblCurCoordMouse = new System.Windows.Forms.Label();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.scrollablePanelOfScreen = new System.Windows.Forms.Panel();
            this.panelDrawing = new System.Windows.Forms.Panel();
            this.pToRecv = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tvAndroidDomWinTree = new System.Windows.Forms.TreeView();
            this.panel5 = new System.Windows.Forms.Panel();
            this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
            this.menu = new System.Windows.Forms.MenuStrip();
            this.myMenu_map = new System.Windows.Forms.ToolStripMenuItem();
            this.newMapMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.separatorOfFeatureSave = new System.Windows.Forms.ToolStripSeparator();
            this.btnCreateNewMap = new System.Windows.Forms.ToolStripMenuItem();
            this.myMenu_loadMap = new System.Windows.Forms.ToolStripMenuItem();
            this.btnSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.btnSaveMapAsCAO = new System.Windows.Forms.ToolStripMenuItem();
            this.exportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bundleMapToWebServiceLayerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bundleMapAsCSharpClassToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.useMapAsCSharpClassToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.myMenu_exportOcr = new System.Windows.Forms.ToolStripMenuItem();
            this.myMenu_exportJavaClass = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.SelectDirectoriesOfWorkMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitObj = new System.Windows.Forms.ToolStripMenuItem();
            this.myMenu_opcoesDeExecucao = new System.Windows.Forms.ToolStripMenuItem();
            this.btnRunMap = new System.Windows.Forms.ToolStripMenuItem();
            this.StartFromThisStepMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.findPathToCloseStagesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.findPathToCurStageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.runSelectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RunCurrentActionMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.replicateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.separatorOfFeatureRun = new System.Windows.Forms.ToolStripSeparator();
            this.packageMapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mybundleMap = new System.Windows.Forms.ToolStripMenuItem();
            this.buildWorkingSceneMode = new System.Windows.Forms.ToolStripMenuItem();
            this.btnSuppervisorMode = new System.Windows.Forms.ToolStripMenuItem();
            this.menuOverlayMarks = new System.Windows.Forms.ToolStripMenuItem();
            this.mostrarMarcadorLogicoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setAllOffsetTo00MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuGlobalsStepSourceCode = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.fullScreenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.robotScreenMirrorMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setStreamDelayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stageMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.copyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyDomMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyImageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyStageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyStepMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteImageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteDomMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteStageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteStepMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setStageOffsetTo00MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mappingKeyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MeuOCR = new System.Windows.Forms.ToolStripMenuItem();
            this.workPlaces = new System.Windows.Forms.ToolStripMenuItem();
            this.howDevice = new System.Windows.Forms.ToolStripMenuItem();
            this.confFile = new System.Windows.Forms.ToolStripMenuItem();
            this.exportMapToSocketServer = new System.Windows.Forms.ToolStripMenuItem();
            this.Dweb_vsBrowser = new System.Windows.Forms.ToolStripMenuItem();
            this.exportMapToSocketServerAndShowLib = new System.Windows.Forms.ToolStripMenuItem();
            this.ocrToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutAiMap = new System.Windows.Forms.ToolStripMenuItem();
            this.loadingCaption = new System.Windows.Forms.ToolStripMenuItem();
            this.executionProcess = new System.Windows.Forms.ToolStripMenuItem();
            this.menuWorkPlaces = new System.Windows.Forms.ToolStripMenuItem();
            this.mapContextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mapContextLoadMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mapContextSaveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.actionsListMask = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.btnPasteStep = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDomActions = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuDomActionsWeb = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pasteDOMTre = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel_1.SuspendLayout();
            this.tableLayoutPanel_2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.scrollablePanelOfScreen.SuspendLayout();
            this.panelDrawing.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pToRecv)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel5.SuspendLayout();
            this.menu.SuspendLayout();
            this.actionsListMask.SuspendLayout();
            this.menuDomActionsWeb.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 24);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanel1);
            this.splitContainer1.Panel1MinSize = 100;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.lblCurCoordMouse);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(784, 518);
            this.splitContainer1.SplitterDistance = 170;
            this.splitContainer1.TabIndex = 6;
            this.splitContainer1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.p_KeyDown);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel_1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel_2, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(168, 516);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel_1
            // 
            this.tableLayoutPanel_1.Controls.Add(this.btnStageCode);
            this.tableLayoutPanel_1.Controls.Add(this.btnStageBellow);
            this.tableLayoutPanel_1.Controls.Add(this.btnStageUp);
            this.tableLayoutPanel_1.Controls.Add(this.lbStages);
            this.tableLayoutPanel_1.Controls.Add(this.btnCreateStage);
            this.tableLayoutPanel_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel_1.Name = "tableLayoutPanel_1";
            this.tableLayoutPanel_1.Size = new System.Drawing.Size(162, 252);
            this.tableLayoutPanel_1.TabIndex = 0;
            // 
            // btnStageCode
            // 
            this.btnStageCode.Enabled = false;
            this.btnStageCode.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStageCode.Location = new System.Drawing.Point(124, 3);
            this.btnStageCode.Name = "btnStageCode";
            this.btnStageCode.Size = new System.Drawing.Size(32, 23);
            this.btnStageCode.TabIndex = 3;
            this.btnStageCode.Text = "E";
            this.btnStageCode.UseVisualStyleBackColor = true;
            this.btnStageCode.Click += new System.EventHandler(this.btnStageCode_Click);
            // 
            // btnStageBellow
            // 
            this.btnStageBellow.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStageBellow.Location = new System.Drawing.Point(97, 3);
            this.btnStageBellow.Name = "btnStageBellow";
            this.btnStageBellow.Size = new System.Drawing.Size(24, 23);
            this.btnStageBellow.TabIndex = 2;
            this.btnStageBellow.Text = "▲▼";
            this.btnStageBellow.UseVisualStyleBackColor = true;
            this.btnStageBellow.Click += new System.EventHandler(this.btnStageBellow_Click);
            // 
            // btnStageUp
            // 
            this.btnStageUp.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStageUp.Location = new System.Drawing.Point(72, 3);
            this.btnStageUp.Name = "btnStageUp";
            this.btnStageUp.Size = new System.Drawing.Size(25, 23);
            this.btnStageUp.TabIndex = 1;
            this.btnStageUp.Text = "▲▼";
            this.btnStageUp.UseVisualStyleBackColor = true;
            this.btnStageUp.Click += new System.EventHandler(this.btnStageUp_Click);
            // 
            // lbStages
            // 
            this.lbStages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbStages.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lbStages.FormattingEnabled = true;
            this.lbStages.Location = new System.Drawing.Point(4, 34);
            this.lbStages.Name = "lbStages";
            this.lbStages.Size = new System.Drawing.Size(155, 186);
            this.lbStages.TabIndex = 4;
            this.lbStages.SelectedIndexChanged += new System.EventHandler(this.lbStagesSelectedIndexChanged);
            this.lbStages.DoubleClick += new System.EventHandler(this.lbStages_DoubleClick);
            // 
            // btnCreateStage
            // 
            this.btnCreateStage.Location = new System.Drawing.Point(5, 3);
            this.btnCreateStage.Name = "btnCreateStage";
            this.btnCreateStage.Size = new System.Drawing.Size(66, 23);
            this.btnCreateStage.TabIndex = 0;
            this.btnCreateStage.Text = "Create";
            this.btnCreateStage.UseVisualStyleBackColor = true;
            this.btnCreateStage.Click += new System.EventHandler(this.btnCreateStage_Click);
            // 
            // tableLayoutPanel_2
            // 
            this.tableLayoutPanel_2.Controls.Add(this.labelExpectedValue);
            this.tableLayoutPanel_2.Controls.Add(this.btnStepDown);
            this.tableLayoutPanel_2.Controls.Add(this.btnStepUp);
            this.tableLayoutPanel_2.Controls.Add(this.lbSteps);
            this.tableLayoutPanel_2.Controls.Add(this.btnCreateStep);
            this.tableLayoutPanel_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_2.Location = new System.Drawing.Point(3, 261);
            this.tableLayoutPanel_2.Name = "tableLayoutPanel_2";
            this.tableLayoutPanel_2.Size = new System.Drawing.Size(162, 252);
            this.tableLayoutPanel_2.TabIndex = 1;
            // 
            // labelExpectedValue
            // 
            this.labelExpectedValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelExpectedValue.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelExpectedValue.Location = new System.Drawing.Point(0, 209);
            this.labelExpectedValue.Name = "labelExpectedValue";
            this.labelExpectedValue.Size = new System.Drawing.Size(162, 43);
            this.labelExpectedValue.TabIndex = 4;
            // 
            // btnStepDown
            // 
            this.btnStepDown.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStepDown.Location = new System.Drawing.Point(97, 4);
            this.btnStepDown.Name = "btnStepDown";
            this.btnStepDown.Size = new System.Drawing.Size(24, 23);
            this.btnStepDown.TabIndex = 2;
            this.btnStepDown.Text = "▲▼";
            this.btnStepDown.UseVisualStyleBackColor = true;
            this.btnStepDown.Click += new System.EventHandler(this.btnStepDown_Click);
            // 
            // btnStepUp
            // 
            this.btnStepUp.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStepUp.Location = new System.Drawing.Point(72, 4);
            this.btnStepUp.Name = "btnStepUp";
            this.btnStepUp.Size = new System.Drawing.Size(25, 23);
            this.btnStepUp.TabIndex = 1;
            this.btnStepUp.Text = "▲▼";
            this.btnStepUp.UseVisualStyleBackColor = true;
            this.btnStepUp.Click += new System.EventHandler(this.btnStepUp_Click);
            // 
            // lbSteps
            // 
            this.lbSteps.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbSteps.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lbSteps.FormattingEnabled = true;
            this.lbSteps.Location = new System.Drawing.Point(3, 33);
            this.lbSteps.Name = "lbSteps";
            this.lbSteps.Size = new System.Drawing.Size(156, 173);
            this.lbSteps.TabIndex = 3;
            this.lbSteps.SelectedIndexChanged += new System.EventHandler(this.lbSteps_SelectedIndexChanged);
            // 
            // btnCreateStep
            // 
            this.btnCreateStep.Location = new System.Drawing.Point(5, 4);
            this.btnCreateStep.Name = "btnCreateStep";
            this.btnCreateStep.Size = new System.Drawing.Size(66, 23);
            this.btnCreateStep.TabIndex = 0;
            this.btnCreateStep.Text = "Create";
            this.btnCreateStep.UseVisualStyleBackColor = true;
            this.btnCreateStep.Click += new System.EventHandler(this.btnCreateStep_Click);
            // 
            // lblCurCoordMouse
            // 
            this.lblCurCoordMouse.BackColor = System.Drawing.Color.Lime;
            this.lblCurCoordMouse.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCurCoordMouse.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurCoordMouse.Location = new System.Drawing.Point(0, 0);
            this.lblCurCoordMouse.Name = "lblCurCoordMouse";
            this.lblCurCoordMouse.Size = new System.Drawing.Size(140, 23);
            this.lblCurCoordMouse.TabIndex = 1;
            this.lblCurCoordMouse.Text = "Label";
            this.lblCurCoordMouse.Visible = false;
            //
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.splitContainer2.Panel1.Controls.Add(this.scrollablePanelOfScreen);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.tableLayoutPanel2);
            this.splitContainer2.Size = new System.Drawing.Size(608, 516);
            this.splitContainer2.SplitterDistance = 453;
            this.splitContainer2.TabIndex = 1;
            // 
            // scrollablePanelOfScreen
            // 
            this.scrollablePanelOfScreen.AutoScroll = true;
            this.scrollablePanelOfScreen.Controls.Add(this.panelDrawing);
            this.scrollablePanelOfScreen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scrollablePanelOfScreen.Location = new System.Drawing.Point(0, 0);
            this.scrollablePanelOfScreen.Name = "scrollablePanelOfScreen";
            this.scrollablePanelOfScreen.Size = new System.Drawing.Size(453, 516);
            this.scrollablePanelOfScreen.TabIndex = 1;
            // 
            // panelDrawing
            // 
            this.panelDrawing.AllowDrop = true;
            this.panelDrawing.BackColor = System.Drawing.Color.White;
            this.panelDrawing.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panelDrawing.Controls.Add(this.pToRecv);
            this.panelDrawing.Location = new System.Drawing.Point(0, 0);
            this.panelDrawing.Name = "panelDrawing";
            this.panelDrawing.Size = new System.Drawing.Size(608, 516);
            this.panelDrawing.TabIndex = 7;
            // 
            // pToRecv
            // 
            this.pToRecv.BackColor = System.Drawing.Color.Transparent;
            this.pToRecv.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pToRecv.Location = new System.Drawing.Point(0, 0);
            this.pToRecv.Name = "pToRecv";
            this.pToRecv.Size = new System.Drawing.Size(600, 500);
            this.pToRecv.TabIndex = 0;
            this.pToRecv.TabStop = false;
            this.pToRecv.DragEnter += new System.Windows.Forms.DragEventHandler(this.UtilControl_DragEnter);
            this.pToRecv.DragOver += new System.Windows.Forms.DragEventHandler(this.UtilControl_DragOver);
            this.pToRecv.Paint += new System.Windows.Forms.PaintEventHandler(this.PToRecv_Paint);
            this.pToRecv.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.UtilControl_MouseDoubleClick);
            this.pToRecv.MouseMove += new System.Windows.Forms.MouseEventHandler(this.UserControl1_MouseMove);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.panel3, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel5, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(151, 516);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.tvAndroidDomWinTree);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(145, 252);
            this.panel3.TabIndex = 0;
            // 
            // tvAndroidDomWinTree
            // 
            this.tvAndroidDomWinTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvAndroidDomWinTree.Location = new System.Drawing.Point(0, 0);
            this.tvAndroidDomWinTree.Name = "tvAndroidDomWinTree";
            this.tvAndroidDomWinTree.Size = new System.Drawing.Size(145, 252);
            this.tvAndroidDomWinTree.TabIndex = 0;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.propertyGrid1);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(3, 261);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(145, 252);
            this.panel5.TabIndex = 1;
            // 
            // propertyGrid1
            // 
            this.propertyGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGrid1.HelpVisible = false;
            this.propertyGrid1.LineColor = System.Drawing.SystemColors.ControlDark;
            this.propertyGrid1.Location = new System.Drawing.Point(0, 0);
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.Size = new System.Drawing.Size(145, 252);
            this.propertyGrid1.TabIndex = 1;
            this.propertyGrid1.TabStop = false;
            this.propertyGrid1.ToolbarVisible = false;
            // 
            // menu
            // 
            this.menu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.myMenu_map,
            this.myMenu_opcoesDeExecucao,
            this.stageMenu,
            this.workPlaces,
            this.confFile,
            this.helpMenu,
            this.loadingCaption,
            this.executionProcess,
            this.menuWorkPlaces});
            this.menu.Location = new System.Drawing.Point(0, 0);
            this.menu.Name = "menu";
            this.menu.ShowItemToolTips = true;
            this.menu.Size = new System.Drawing.Size(784, 24);
            this.menu.TabIndex = 7;
            // 
            // myMenu_map
            // 
            this.myMenu_map.Checked = true;
            this.myMenu_map.CheckState = System.Windows.Forms.CheckState.Checked;
            this.myMenu_map.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newMapMenuItem,
            this.separatorOfFeatureSave,
            this.btnCreateNewMap,
            this.myMenu_loadMap,
            this.btnSaveAs,
            this.btnSaveMapAsCAO,
            this.exportMenuItem,
            this.toolStripSeparator1,
            this.SelectDirectoriesOfWorkMenuItem,
            this.toolStripSeparator2,
            this.exitObj});
            this.myMenu_map.Name = "myMenu_map";
            this.myMenu_map.Size = new System.Drawing.Size(60, 20);
            this.myMenu_map.Text = "&Map";
            // 
            // newMapMenuItem
            // 
            this.newMapMenuItem.Name = "newMapMenuItem";
            this.newMapMenuItem.ShortcutKeys = System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control;
            this.newMapMenuItem.Size = new System.Drawing.Size(196, 22);
            this.newMapMenuItem.Text = "&New";
            this.newMapMenuItem.Click += new System.EventHandler(this.newMapMenuItem_Click);
            // 
            // separatorOfFeatureSave
            // 
            this.separatorOfFeatureSave.Name = "separatorOfFeatureSave";
            this.separatorOfFeatureSave.Size = new System.Drawing.Size(193, 6);
            // 
            // btnCreateNewMap
            // 
            this.btnCreateNewMap.Name = "btnCreateNewMap";
            this.btnCreateNewMap.Size = new System.Drawing.Size(196, 22);
            this.btnCreateNewMap.Text = "C&reate a New Flow Chart";
            this.btnCreateNewMap.Click += new System.EventHandler(this.btnCreateNewMap_Click);
            // 
            // myMenu_loadMap
            // 
            this.myMenu_loadMap.Name = "myMenu_loadMap";
            this.myMenu_loadMap.ShortcutKeys = System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Control;
            this.myMenu_loadMap.Size = new System.Drawing.Size(196, 22);
            this.myMenu_loadMap.Text = "&Load";
            this.myMenu_loadMap.Click += new System.EventHandler(this.btnOpenMap_Click);
            // 
            // btnSaveAs
            // 
            this.btnSaveAs.Name = "btnSaveAs";
            this.btnSaveAs.ShortcutKeys = System.Windows.Forms.Keys.G | System.Windows.Forms.Keys.Control;
            this.btnSaveAs.Size = new System.Drawing.Size(196, 22);
            this.btnSaveAs.Text = "Save as...";
            this.btnSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
            // 
            // btnSaveMapAsCAO
            // 
            this.btnSaveMapAsCAO.Name = "btnSaveMapAsCAO";
            this.btnSaveMapAsCAO.Size = new System.Drawing.Size(196, 22);
            this.btnSaveMapAsCAO.Text = "Save as &CAO";
            this.btnSaveMapAsCAO.Click += new System.EventHandler(this.btnSaveMapAsCAO_Click);
            // 
            // exportMenuItem
            // 
            this.exportMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bundleMapToWebServiceLayerToolStripMenuItem,
            this.bundleMapAsCSharpClassToolStripMenuItem,
            this.useMapAsCSharpClassToolStripMenuItem,
            this.myMenu_exportOcr,
            this.myMenu_exportJavaClass});
            this.exportMenuItem.Name = "exportMenuItem";
            this.exportMenuItem.Size = new System.Drawing.Size(196, 22);
            this.exportMenuItem.Text = "&Export";
            // 
            // bundleMapToWebServiceLayerToolStripMenuItem
            // 
            this.bundleMapToWebServiceLayerToolStripMenuItem.Name = "bundleMapToWebServiceLayerToolStripMenuItem";
            this.bundleMapToWebServiceLayerToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.bundleMapToWebServiceLayerToolStripMenuItem.Text = "Assemble map in WebService layer";
            this.bundleMapToWebServiceLayerToolStripMenuItem.Click += new System.EventHandler(this.bundleMapToWebServiceLayerToolStripMenuItem_Click);
            // 
            // bundleMapAsCSharpClassToolStripMenuItem
            // 
            this.bundleMapAsCSharpClassToolStripMenuItem.Name = "bundleMapAsCSharpClassToolStripMenuItem";
            this.bundleMapAsCSharpClassToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.bundleMapAsCSharpClassToolStripMenuItem.Text = "Export as C# class";
            this.bundleMapAsCSharpClassToolStripMenuItem.Click += new System.EventHandler(this.bundleMapAsCSharpClassToolStripMenuItem_Click);
            // 
            // useMapAsCSharpClassToolStripMenuItem
            // 
            this.useMapAsCSharpClassToolStripMenuItem.Name = "useMapAsCSharpClassToolStripMenuItem";
            this.useMapAsCSharpClassToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            this.useMapAsCSharpClassToolStripMenuItem.Text = "Use map as Resource Class Library (WCF only)";
            this.useMapAsCSharpClassToolStripMenuItem.Click += new System.EventHandler(this.useMapAsCSharpClassToolStripMenuItem_Click);
            // 
            // myMenu_exportOcr
            // 
            this.myMenu_exportOcr.Name = "myMenu_exportOcr";
            this.myMenu_exportOcr.Size = new System.Drawing.Size(225, 22);
            this.myMenu_exportOcr.Text = "Export Ocr to CSV";
            this.myMenu_exportOcr.Click += new System.EventHandler(this.myMenu_exportOcr_Click);
            // 
            // myMenu_exportJavaClass
            // 
            this.myMenu_exportJavaClass.Name = "myMenu_exportJavaClass";
            this.myMenu_exportJavaClass.Size = new System.Drawing.Size(225, 22);
            this.myMenu_exportJavaClass.Text = "Export as MavenTestClass";
            this.myMenu_exportJavaClass.Click += new System.EventHandler(this.myMenu_exportJavaClass_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(193, 6);
            // 
            // SelectDirectoriesOfWorkMenuItem
            // 
            this.SelectDirectoriesOfWorkMenuItem.Name = "SelectDirectoriesOfWorkMenuItem";
            this.SelectDirectoriesOfWorkMenuItem.Size = new System.Drawing.Size(196, 22);
            this.SelectDirectoriesOfWorkMenuItem.Text = "Select Base";
            this.SelectDirectoriesOfWorkMenuItem.Click += new System.EventHandler(this.SelectDirectoriesOfWorkMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(193, 6);
            // 
            // exitObj
            // 
            this.exitObj.Name = "exitObj";
            this.exitObj.ShortcutKeys = System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt;
            this.exitObj.Size = new System.Drawing.Size(196, 22);
            this.exitObj.Text = "Exit";
            this.exitObj.Click += new System.EventHandler(this.fecharToolStripMenuItem_Click);
            // 
            // myMenu_opcoesDeExecucao
            // 
            this.myMenu_opcoesDeExecucao.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnRunMap,
            this.StartFromThisStepMenuItem,
            this.findPathToCloseStagesMenuItem,
            this.findPathToCurStageMenuItem,
            this.runSelectionToolStripMenuItem,
            this.RunCurrentActionMenu,
            this.replicateToolStripMenuItem,
            this.separatorOfFeatureRun,
            this.packageMapToolStripMenuItem,
            this.mybundleMap,
            this.buildWorkingSceneMode,
            this.btnSuppervisorMode,
            this.menuOverlayMarks,
            this.mostrarMarcadorLogicoMenuItem,
            this.setAllOffsetTo00MenuItem,
            this.menuGlobalsStepSourceCode,
            this.toolStripSeparator3,
            this.fullScreenToolStripMenuItem,
            this.robotScreenMirrorMenuItem,
            this.setStreamDelayToolStripMenuItem});
            this.myMenu_opcoesDeExecucao.Name = "myMenu_opcoesDeExecucao";
            this.myMenu_opcoesDeExecucao.Size = new System.Drawing.Size(49, 20);
            this.myMenu_opcoesDeExecucao.Text = "Ru&n";
            // 
            // btnRunMap
            // 
            this.btnRunMap.Image = ((System.Drawing.Image)(resources.GetObject("btnRunMap.Image")));
            this.btnRunMap.Name = "btnRunMap";
            this.btnRunMap.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.btnRunMap.Size = new System.Drawing.Size(370, 26);
            this.btnRunMap.Text = "&Run intelligent map";
            this.btnRunMap.Click += new System.EventHandler(this.btnRunMap_Click);
            // 
            // StartFromThisStepMenuItem
            // 
            this.StartFromThisStepMenuItem.Name = "StartFromThisStepMenuItem";
            this.StartFromThisStepMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5 | System.Windows.Forms.Keys.Shift;
            this.StartFromThisStepMenuItem.Size = new System.Drawing.Size(370, 26);
            this.StartFromThisStepMenuItem.Text = "Run step by step from designated final stage";
            this.StartFromThisStepMenuItem.Click += new System.EventHandler(this.StartFromThisStepMenuItem_Click);
            // 
            // findPathToCloseStagesMenuItem
            // 
            this.findPathToCloseStagesMenuItem.Name = "findPathToCloseStagesMenuItem";
            this.findPathToCloseStagesMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5 | System.Windows.Forms.Keys.Control;
            this.findPathToCloseStagesMenuItem.Size = new System.Drawing.Size(370, 26);
            this.findPathToCloseStagesMenuItem.Text = "Run path to designated stage";
            this.findPathToCloseStagesMenuItem.Click += new System.EventHandler(this.findPathToCloseStagesMenuItem_Click);
            // 
            // findPathToCurStageMenuItem
            // 
            this.findPathToCurStageMenuItem.Name = "findPathToCurStageMenuItem";
            this.findPathToCurStageMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5 | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control;
            this.findPathToCurStageMenuItem.Size = new System.Drawing.Size(370, 26);
            this.findPathToCurStageMenuItem.Text = "Run Checkpoints from Home to Designated Stage";
            this.findPathToCurStageMenuItem.Click += new System.EventHandler(this.findPathToCurStageMenuItem_Click);
            // 
            // runSelectionToolStripMenuItem
            // 
            this.runSelectionToolStripMenuItem.Name = "runSelectionToolStripMenuItem";
            this.runSelectionToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5 | System.Windows.Forms.Keys.Alt;
            this.runSelectionToolStripMenuItem.Size = new System.Drawing.Size(370, 26);
            this.runSelectionToolStripMenuItem.Text = "Run custom step range";
            this.runSelectionToolStripMenuItem.Click += new System.EventHandler(this.runSelectionToolStripMenuItem_Click);
            // 
            // RunCurrentActionMenu
            // 
            this.RunCurrentActionMenu.Name = "RunCurrentActionMenu";
            this.RunCurrentActionMenu.ShortcutKeys = System.Windows.Forms.Keys.L | System.Windows.Forms.Keys.Control;
            this.RunCurrentActionMenu.Size = new System.Drawing.Size(370, 26);
            this.RunCurrentActionMenu.Text = "Run only the current step";
            this.RunCurrentActionMenu.Click += new System.EventHandler(this.RunCurrentActionMenu_Click);
            // 
            // replicateToolStripMenuItem
            // 
            this.replicateToolStripMenuItem.Name = "replicateToolStripMenuItem";
            this.replicateToolStripMenuItem.Size = new System.Drawing.Size(370, 26);
            this.replicateToolStripMenuItem.Text = "Replication";
            this.replicateToolStripMenuItem.Click += new System.EventHandler(this.replicateToolStripMenuItem_Click);
            // 
            // separatorOfFeatureRun
            // 
            this.separatorOfFeatureRun.Name = "separatorOfFeatureRun";
            this.separatorOfFeatureRun.Size = new System.Drawing.Size(367, 6);
            // 
            // packageMapToolStripMenuItem
            // 
            this.packageMapToolStripMenuItem.Name = "packageMapToolStripMenuItem";
            this.packageMapToolStripMenuItem.Size = new System.Drawing.Size(370, 26);
            this.packageMapToolStripMenuItem.Text = "Package map in &JAR";
            this.packageMapToolStripMenuItem.Visible = false;
            this.packageMapToolStripMenuItem.Click += new System.EventHandler(this.packageMapToolStripMenuItem_Click);
            // 
            // mybundleMap
            // 
            this.mybundleMap.Name = "mybundleMap";
            this.mybundleMap.Size = new System.Drawing.Size(370, 26);
            this.mybundleMap.Text = "&Package map to robotic process automation engine";
            this.mybundleMap.Visible = false;
            this.mybundleMap.Click += new System.EventHandler(this.bundleMapToolStripMenuItem_Click);
            // 
            // buildWorkingSceneMode
            // 
            this.buildWorkingSceneMode.Checked = true;
            this.buildWorkingSceneMode.CheckOnClick = true;
            this.buildWorkingSceneMode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.buildWorkingSceneMode.Name = "buildWorkingSceneMode";
            this.buildWorkingSceneMode.Size = new System.Drawing.Size(370, 26);
            this.buildWorkingSceneMode.Text = "Build image working area";
            this.buildWorkingSceneMode.Click += new System.EventHandler(this.buildWorkingSceneMode_Click);
            // 
            // btnSuppervisorMode
            // 
            this.btnSuppervisorMode.Name = "btnSuppervisorMode";
            this.btnSuppervisorMode.Size = new System.Drawing.Size(370, 26);
            this.btnSuppervisorMode.Text = "Supervisor mode execution";
            this.btnSuppervisorMode.Click += new System.EventHandler(this.btnSuppervisorMode_Click);
            // 
            // menuOverlayMarks
            // 
            this.menuOverlayMarks.CheckOnClick = true;
            this.menuOverlayMarks.Name = "menuOverlayMarks";
            this.menuOverlayMarks.ShortcutKeys = System.Windows.Forms.Keys.R | System.Windows.Forms.Keys.Control;
            this.menuOverlayMarks.Size = new System.Drawing.Size(370, 26);
            this.menuOverlayMarks.Text = "Overlay Marks";
            this.menuOverlayMarks.Click += new System.EventHandler(this.changeSelectionDrawerMode_Click);
            // 
            // mostrarMarcadorLogicoMenuItem
            // 
            this.mostrarMarcadorLogicoMenuItem.CheckOnClick = true;
            this.mostrarMarcadorLogicoMenuItem.Name = "mostrarMarcadorLogicoMenuItem";
            this.mostrarMarcadorLogicoMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Control;
            this.mostrarMarcadorLogicoMenuItem.Size = new System.Drawing.Size(370, 26);
            this.mostrarMarcadorLogicoMenuItem.Text = "Show overlay mark";
            this.mostrarMarcadorLogicoMenuItem.Click += new System.EventHandler(this.mostrarMarcadorLogicoMenuItem_Click);
            // 
            // setAllOffsetTo00MenuItem
            // 
            this.setAllOffsetTo00MenuItem.Name = "setAllOffsetTo00MenuItem";
            this.setAllOffsetTo00MenuItem.Size = new System.Drawing.Size(370, 26);
            this.setAllOffsetTo00MenuItem.Text = "Set all offset to 0,0";
            this.setAllOffsetTo00MenuItem.Click += new System.EventHandler(this.SetAllOffsetTo00Click);
            // 
            // menuGlobalsStepSourceCode
            // 
            this.menuGlobalsStepSourceCode.Name = "menuGlobalsStepSourceCode";
            this.menuGlobalsStepSourceCode.Size = new System.Drawing.Size(370, 26);
            this.menuGlobalsStepSourceCode.Text = "Global source code...";
            this.menuGlobalsStepSourceCode.Click += new System.EventHandler(this.menuGlobalsStepSourceCode_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(367, 6);
            // 
            // fullScreenToolStripMenuItem
            // 
            this.fullScreenToolStripMenuItem.Name = "fullScreenToolStripMenuItem";
            this.fullScreenToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F | System.Windows.Forms.Keys.Control;
            this.fullScreenToolStripMenuItem.Size = new System.Drawing.Size(370, 26);
            this.fullScreenToolStripMenuItem.Text = "Full Screen (Toggle)";
            this.fullScreenToolStripMenuItem.Click += new System.EventHandler(this.fullScreenToolStripMenuItem_Click);
            // 
            // robotScreenMirrorMenuItem
            // 
            this.robotScreenMirrorMenuItem.Name = "robotScreenMirrorMenuItem";
            this.robotScreenMirrorMenuItem.Size = new System.Drawing.Size(370, 26);
            this.robotScreenMirrorMenuItem.Text = "Robot screen mirror";
            this.robotScreenMirrorMenuItem.Visible = false;
            this.robotScreenMirrorMenuItem.Click += new System.EventHandler(this.robotScreenMirrorMenuItem_Click);
            // 
            // setStreamDelayToolStripMenuItem
            // 
            this.setStreamDelayToolStripMenuItem.Name = "setStreamDelayToolStripMenuItem";
            this.setStreamDelayToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control;
            this.setStreamDelayToolStripMenuItem.Size = new System.Drawing.Size(370, 26);
            this.setStreamDelayToolStripMenuItem.Text = "Set stream delay";
            this.setStreamDelayToolStripMenuItem.Click += new System.EventHandler(this.myMenu_opcoesDeExecucao_Click);
            // 
            // stageMenu
            // 
            this.stageMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyMenuItem,
            this.pasteMenuItem,
            this.setStageOffsetTo00MenuItem,
            this.mappingKeyMenuItem,
            this.MeuOCR});
            this.stageMenu.Name = "stageMenu";
            this.stageMenu.Size = new System.Drawing.Size(48, 20);
            this.stageMenu.Text = "Stage";
            // 
            // copyMenuItem
            // 
            this.copyMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyDomMenuItem,
            this.copyImageMenuItem,
            this.copyStageMenuItem,
            this.copyStepMenuItem});
            this.copyMenuItem.Name = "copyMenuItem";
            this.copyMenuItem.Size = new System.Drawing.Size(262, 22);
            this.copyMenuItem.Text = "Copy";
            // 
            // copyDomMenuItem
            // 
            this.copyDomMenuItem.Name = "copyDomMenuItem";
            this.copyDomMenuItem.Size = new System.Drawing.Size(114, 22);
            this.copyDomMenuItem.Text = "xpath";
            this.copyDomMenuItem.Click += new System.EventHandler(this.copyDomMenuItem_Click);
            // 
            // copyImageMenuItem
            // 
            this.copyImageMenuItem.Name = "copyImageMenuItem";
            this.copyImageMenuItem.Size = new System.Drawing.Size(114, 22);
            this.copyImageMenuItem.Text = "Image";
            this.copyImageMenuItem.Click += new System.EventHandler(this.copyImageMenuItem_Click);
            // 
            // copyStageMenuItem
            // 
            this.copyStageMenuItem.Name = "copyStageMenuItem";
            this.copyStageMenuItem.Size = new System.Drawing.Size(114, 22);
            this.copyStageMenuItem.Text = "Stage";
            this.copyStageMenuItem.Click += new System.EventHandler(this.CopyAllStagesActionsToClipBoard);
            // 
            // copyStepMenuItem
            // 
            this.copyStepMenuItem.Name = "copyStepMenuItem";
            this.copyStepMenuItem.Size = new System.Drawing.Size(114, 22);
            this.copyStepMenuItem.Text = "Step";
            this.copyStepMenuItem.Click += new System.EventHandler(this.CopyAllDOMTreeSetupToClipBoard);
            // 
            // pasteMenuItem
            // 
            this.pasteMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pasteImageMenuItem,
            this.pasteDomMenuItem,
            this.pasteStageMenuItem,
            this.pasteStepMenuItem});
            this.pasteMenuItem.Name = "pasteMenuItem";
            this.pasteMenuItem.Size = new System.Drawing.Size(262, 22);
            this.pasteMenuItem.Text = "Paste";
            // 
            // pasteImageMenuItem
            // 
            this.pasteImageMenuItem.Name = "pasteImageMenuItem";
            this.pasteImageMenuItem.Size = new System.Drawing.Size(114, 22);
            this.pasteImageMenuItem.Text = "Image";
            this.pasteImageMenuItem.Click += new System.EventHandler(this.pasteImageMenuItem_Click);
            // 
            // pasteDomMenuItem
            // 
            this.pasteDomMenuItem.Name = "pasteDomMenuItem";
            this.pasteDomMenuItem.Size = new System.Drawing.Size(114, 22);
            this.pasteDomMenuItem.Text = "xpath";
            this.pasteDomMenuItem.Click += new System.EventHandler(this.pasteDomMenuItem_Click);
            // 
            // pasteStageMenuItem
            // 
            this.pasteStageMenuItem.Name = "pasteStageMenuItem";
            this.pasteStageMenuItem.Size = new System.Drawing.Size(114, 22);
            this.pasteStageMenuItem.Text = "Stage";
            this.pasteStageMenuItem.Click += new System.EventHandler(this.PastAllStagesActionsFromClipBoard);
            // 
            // pasteStepMenuItem
            // 
            this.pasteStepMenuItem.Name = "pasteStepMenuItem";
            this.pasteStepMenuItem.Size = new System.Drawing.Size(114, 22);
            this.pasteStepMenuItem.Text = "Step";
            this.pasteStepMenuItem.Click += new System.EventHandler(this.PastAllDOMFromClipBoard);
            // 
            // setStageOffsetTo00MenuItem
            // 
            this.setStageOffsetTo00MenuItem.Name = "setStageOffsetTo00MenuItem";
            this.setStageOffsetTo00MenuItem.Size = new System.Drawing.Size(262, 22);
            this.setStageOffsetTo00MenuItem.Text = "Set all offset to 0,0";
            this.setStageOffsetTo00MenuItem.Click += new System.EventHandler(this.setStageOffsetTo00MenuItem_Click);
            // 
            // mappingKeyMenuItem
            // 
            this.mappingKeyMenuItem.Name = "mappingKeyMenuItem";
            this.mappingKeyMenuItem.Size = new System.Drawing.Size(262, 22);
            this.mappingKeyMenuItem.Text = "Capture with mapping key";
            this.mappingKeyMenuItem.Click += new System.EventHandler(this.mappingKeyMenuItem_Click);
            // 
            // MeuOCR
            // 
            this.MeuOCR.Name = "MeuOCR";
            this.MeuOCR.Size = new System.Drawing.Size(262, 22);
            this.MeuOCR.Text = "Machine Vision Symbolics Story Processor...";
            this.MeuOCR.Visible = false;
            this.MeuOCR.Click += new System.EventHandler(this.MeuOCR_Click);
            // 
            // workPlaces
            // 
            this.workPlaces.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.howDevice});
            this.workPlaces.Name = "workPlaces";
            this.workPlaces.Size = new System.Drawing.Size(77, 20);
            this.workPlaces.Text = "Workplaces";
            this.workPlaces.Visible = false;
            // 
            // howDevice
            // 
            this.howDevice.Name = "howDevice";
            this.howDevice.Size = new System.Drawing.Size(180, 22);
            this.howDevice.Text = "MirrorionOn";
            this.howDevice.Click += new System.EventHandler(this.howDevice_Click);
            // 
            // confFile
            // 
            this.confFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportMapToSocketServer,
            this.Dweb_vsBrowser,
            this.exportMapToSocketServerAndShowLib,
            this.ocrToolStripMenuItem});
            this.confFile.Name = "confFile";
            this.confFile.Size = new System.Drawing.Size(82, 20);
            this.confFile.Text = "&Wrapping";
            this.confFile.Visible = false;
            // 
            // exportMapToSocketServer
            // 
            this.exportMapToSocketServer.Name = "exportMapToSocketServer";
            this.exportMapToSocketServer.Size = new System.Drawing.Size(180, 22);
            this.exportMapToSocketServer.Text = "Generate Wrapper";
            this.exportMapToSocketServer.Click += new System.EventHandler(this.exportMapToSocketServer_Click);
            // 
            // Dweb_vsBrowser
            // 
            this.Dweb_vsBrowser.Name = "Dweb_vsBrowser";
            this.Dweb_vsBrowser.Size = new System.Drawing.Size(180, 22);
            this.Dweb_vsBrowser.Text = "Download Test Cases Wrapper";
            this.Dweb_vsBrowser.Visible = false;
            this.Dweb_vsBrowser.Click += new System.EventHandler(this.DownloadTestCaseSocketServices);
            // 
            // exportMapToSocketServerAndShowLib
            // 
            this.exportMapToSocketServerAndShowLib.Name = "exportMapToSocketServerAndShowLib";
            this.exportMapToSocketServerAndShowLib.Size = new System.Drawing.Size(180, 22);
            this.exportMapToSocketServerAndShowLib.Text = "Generate Wrapper and &Open Library";
            this.exportMapToSocketServerAndShowLib.Click += new System.EventHandler(this.exportMapToSocketServerAndShowLib_Click);
            // 
            // ocrToolStripMenuItem
            // 
            this.ocrToolStripMenuItem.Name = "ocrToolStripMenuItem";
            this.ocrToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.ocrToolStripMenuItem.Text = "Cloud link";
            this.ocrToolStripMenuItem.Visible = false;
            this.ocrToolStripMenuItem.Click += new System.EventHandler(this.OcrToolStripMenuItem_Click);
            // 
            // helpMenu
            // 
            this.helpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutAiMap});
            this.helpMenu.Name = "helpMenu";
            this.helpMenu.Size = new System.Drawing.Size(53, 20);
            this.helpMenu.Text = "&Help";
            // 
            // aboutAiMap
            // 
            this.aboutAiMap.Name = "aboutAiMap";
            this.aboutAiMap.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.aboutAiMap.Size = new System.Drawing.Size(180, 22);
            this.aboutAiMap.Text = "About";
            this.aboutAiMap.Click += new System.EventHandler(this.sobreToolStripMenuItem_Click);
            // 
            // loadingCaption
            // 
            this.loadingCaption.BackColor = System.Drawing.Color.Lime;
            this.loadingCaption.Image = ((System.Drawing.Image)(resources.GetObject("loadingCaption.Image")));
            this.loadingCaption.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.loadingCaption.Name = "loadingCaption";
            this.loadingCaption.Size = new System.Drawing.Size(72, 20);
            this.loadingCaption.Text = "Loading...";
            this.loadingCaption.Visible = false;
            this.loadingCaption.Click += new System.EventHandler(this.btnPauseExecutionWithinStep_Click);
            // 
            // executionProcess
            // 
            this.executionProcess.BackColor = System.Drawing.Color.Lime;
            this.executionProcess.Name = "executionProcess";
            this.executionProcess.Size = new System.Drawing.Size(86, 20);
            this.executionProcess.Text = "Drawning...";
            this.executionProcess.Visible = false;
            // 
            // menuWorkPlaces
            // 
            this.menuWorkPlaces.Name = "menuWorkPlaces";
            this.menuWorkPlaces.Size = new System.Drawing.Size(22, 20);
            this.menuWorkPlaces.Text = "-";
            this.menuWorkPlaces.Click += new System.EventHandler(this.menuWorkPlaces_Click);
            // 
            // mapContextMenuItem
            // 
            this.mapContextMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mapContextLoadMenuItem,
            this.mapContextSaveMenuItem});
            this.mapContextMenuItem.Name = "mapContextMenuItem";
            this.mapContextMenuItem.Size = new System.Drawing.Size(60, 20);
            this.mapContextMenuItem.Text = "&Map";
            // 
            // mapContextLoadMenuItem
            // 
            this.mapContextLoadMenuItem.Name = "mapContextLoadMenuItem";
            this.mapContextLoadMenuItem.Size = new System.Drawing.Size(149, 22);
            this.mapContextLoadMenuItem.Text = "&Load";
            this.mapContextLoadMenuItem.Click += new System.EventHandler(this.btnOpenMap_Click);
            // 
            // mapContextSaveMenuItem
            // 
            this.mapContextSaveMenuItem.Name = "mapContextSaveMenuItem";
            this.mapContextSaveMenuItem.Size = new System.Drawing.Size(149, 22);
            this.mapContextSaveMenuItem.Text = "Save as...";
            this.mapContextSaveMenuItem.Click += new System.EventHandler(this.btnSaveAs_Click);
            // 
            // actionsListMask
            // 
            this.actionsListMask.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.actionsListMask.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnPasteStep});
            this.actionsListMask.Name = "menu";
            this.actionsListMask.Size = new System.Drawing.Size(189, 26);
            //
            // btnPasteStep
            //
            this.btnPasteStep.Name = "btnPasteStep";
            this.btnPasteStep.ShortcutKeys = System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Control;
            this.btnPasteStep.Size = new System.Drawing.Size(188, 22);
            this.btnPasteStep.Text = "Paste Actions";
            this.btnPasteStep.Click += new System.EventHandler(this.addImg_Click);
            // 
            // menuDomActions
            // 
            this.menuDomActions.Name = "menuDomActions";
            this.menuDomActions.Size = new System.Drawing.Size(61, 4);
            // 
            // menuDomActionsWeb
            // 
            this.menuDomActionsWeb.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuDomActionsWeb.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pasteDOMTre});
            this.menuDomActionsWeb.Name = "menu";
            this.menuDomActionsWeb.Size = new System.Drawing.Size(189, 26);
            // 
            // pasteDOMTre
            // 
            this.pasteDOMTre.Name = "pasteDOMTre";
            this.pasteDOMTre.ShortcutKeys = System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Control;
            this.pasteDOMTre.Size = new System.Drawing.Size(188, 22);
            this.pasteDOMTre.Text = "Paste Actions";
            // 
            // FrmDesigner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 542);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.menu);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menu;
            this.Name = "FrmDesigner";
            this.Text = "Intelligent map designer";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmDesigner_FormClosing);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel_1.ResumeLayout(false);
            this.tableLayoutPanel_2.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.scrollablePanelOfScreen.ResumeLayout(false);
            this.panelDrawing.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pToRecv)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.menu.ResumeLayout(false);
            this.menu.PerformLayout();
            this.actionsListMask.ResumeLayout(false);
            this.menuDomActionsWeb.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Panel tableLayoutPanel_1;
		private System.Windows.Forms.Panel tableLayoutPanel_2;
		private System.Windows.Forms.ListBox lbStages;
		private System.Windows.Forms.Button btnCreateStage;
		private System.Windows.Forms.ListBox lbSteps;
		private System.Windows.Forms.Button btnCreateStep;
		private System.Windows.Forms.MenuStrip menu;
		private System.Windows.Forms.ToolStripMenuItem mapContextMenuItem;
		private System.Windows.Forms.ToolStripMenuItem mapContextLoadMenuItem;
		private System.Windows.Forms.ToolStripMenuItem mapContextSaveMenuItem;
		private System.Windows.Forms.ToolStripMenuItem myMenu_map;
		private System.Windows.Forms.ToolStripMenuItem myMenu_loadMap;
		private System.Windows.Forms.ToolStripMenuItem btnSaveAs;
		private System.Windows.Forms.ToolStripMenuItem myMenu_opcoesDeExecucao;
		private System.Windows.Forms.ToolStripMenuItem btnRunMap;
		private System.Windows.Forms.ContextMenuStrip actionsListMask;
		private System.Windows.Forms.ToolStripMenuItem btnPasteStep;
		private System.Windows.Forms.ToolStripMenuItem buildWorkingSceneMode;
		private System.Windows.Forms.ToolStripMenuItem stageMenu;
		private System.Windows.Forms.ToolStripMenuItem btnSaveMapAsCAO;
		private System.Windows.Forms.ToolStripMenuItem newMapMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpMenu;
		private System.Windows.Forms.ToolStripMenuItem aboutAiMap;
		private System.Windows.Forms.ToolStripMenuItem exitObj;
		private System.Windows.Forms.Button btnStageBellow;
		private System.Windows.Forms.Button btnStageUp;
		private System.Windows.Forms.Button btnStepDown;
		private System.Windows.Forms.Button btnStepUp;
		private System.Windows.Forms.ToolStripMenuItem menuOverlayMarks;
		private System.Windows.Forms.Panel panelDrawing;
		private System.Windows.Forms.PictureBox pToRecv;
		private System.Windows.Forms.ToolStripMenuItem StartFromThisStepMenuItem;
		private System.Windows.Forms.ToolStripMenuItem runSelectionToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem findPathToCloseStagesMenuItem;
		private System.Windows.Forms.ToolStripSeparator separatorOfFeatureRun;
		private System.Windows.Forms.ToolStripMenuItem mostrarMarcadorLogicoMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem setStreamDelayToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem setAllOffsetTo00MenuItem;
		private System.Windows.Forms.ToolStripMenuItem fullScreenToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem setStageOffsetTo00MenuItem;
		private System.Windows.Forms.ToolStripMenuItem packageMapToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem btnCreateNewMap;
		private System.Windows.Forms.ToolStripSeparator separatorOfFeatureSave;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem replicateToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem mappingKeyMenuItem;
		private System.Windows.Forms.ToolStripMenuItem robotScreenMirrorMenuItem;
		private System.Windows.Forms.Panel scrollablePanelOfScreen;
		private System.Windows.Forms.Label lblCurCoordMouse;
		private System.Windows.Forms.ToolStripMenuItem workPlaces;
		private System.Windows.Forms.ToolStripMenuItem howDevice;
		private System.Windows.Forms.SplitContainer splitContainer2;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.TreeView tvAndroidDomWinTree;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.PropertyGrid propertyGrid1;
		private System.Windows.Forms.ContextMenuStrip menuDomActions;
		private System.Windows.Forms.ToolStripMenuItem copyMenuItem;
		private System.Windows.Forms.ToolStripMenuItem copyDomMenuItem;
		private System.Windows.Forms.ToolStripMenuItem copyImageMenuItem;
		private System.Windows.Forms.ToolStripMenuItem pasteMenuItem;
		private System.Windows.Forms.ToolStripMenuItem pasteImageMenuItem;
		private System.Windows.Forms.ToolStripMenuItem pasteDomMenuItem;
		private System.Windows.Forms.ToolStripMenuItem confFile;
		private System.Windows.Forms.ToolStripMenuItem exportMapToSocketServer;
		private System.Windows.Forms.ToolStripMenuItem Dweb_vsBrowser;
		private System.Windows.Forms.ToolStripMenuItem exportMapToSocketServerAndShowLib;
		private System.Windows.Forms.ToolStripMenuItem menuGlobalsStepSourceCode;
		private System.Windows.Forms.ToolStripMenuItem ocrToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exportMenuItem;
		private System.Windows.Forms.ToolStripMenuItem bundleMapToWebServiceLayerToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem bundleMapAsCSharpClassToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem myMenu_exportOcr;
		private System.Windows.Forms.Button btnStageCode;
		private System.Windows.Forms.ToolStripMenuItem MeuOCR;
		private System.Windows.Forms.ToolStripMenuItem RunCurrentActionMenu;
		private System.Windows.Forms.ContextMenuStrip menuDomActionsWeb;
		private System.Windows.Forms.ToolStripMenuItem pasteDOMTre;
		private System.Windows.Forms.ToolStripMenuItem loadingCaption;
		private System.Windows.Forms.ToolStripMenuItem executionProcess;
		private System.Windows.Forms.ToolStripMenuItem mybundleMap;
		private System.Windows.Forms.ToolStripMenuItem useMapAsCSharpClassToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem btnSuppervisorMode;
		private System.Windows.Forms.ToolStripMenuItem SelectDirectoriesOfWorkMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem menuWorkPlaces;
		private System.Windows.Forms.ToolStripMenuItem myMenu_exportJavaClass;
		private System.Windows.Forms.ToolStripMenuItem copyStageMenuItem;
		private System.Windows.Forms.ToolStripMenuItem copyStepMenuItem;
		private System.Windows.Forms.ToolStripMenuItem pasteStepMenuItem;
		private System.Windows.Forms.ToolStripMenuItem pasteStageMenuItem;
		private System.Windows.Forms.Label labelExpectedValue;
		private System.Windows.Forms.ToolStripMenuItem findPathToCurStageMenuItem;
	}
}
