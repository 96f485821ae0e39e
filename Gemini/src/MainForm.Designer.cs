namespace Gemini
{
    using System;

    public partial class MainForm : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.btnOpen = new System.Windows.Forms.Button();
            this.OpenPdfDialog = new System.Windows.Forms.OpenFileDialog();
            this.bwCutJob = new System.ComponentModel.BackgroundWorker();
            this.btnSendHpgl = new System.Windows.Forms.Button();
            this.tabMain = new System.Windows.Forms.TableLayoutPanel();
            this.tabTop = new System.Windows.Forms.TableLayoutPanel();
            this.btnOffsetXPlus = new System.Windows.Forms.Button();
            this.btnOffsetXMinus = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.lblOffsetXUnit = new System.Windows.Forms.Label();
            this.gbPreview = new System.Windows.Forms.GroupBox();
            this.pbPreview = new System.Windows.Forms.PictureBox();
            this.tbOffsetX = new System.Windows.Forms.TextBox();
            this.lblOffsetX = new System.Windows.Forms.Label();
            this.btnOffsetYPlus = new System.Windows.Forms.Button();
            this.lblOffsetY = new System.Windows.Forms.Label();
            this.tbOffsetY = new System.Windows.Forms.TextBox();
            this.lblOffsetYUnit = new System.Windows.Forms.Label();
            this.btnOffsetYMinus = new System.Windows.Forms.Button();
            this.gbSpecialColor = new System.Windows.Forms.GroupBox();
            this.tabSpecialColor = new System.Windows.Forms.TableLayoutPanel();
            this.tbSpecialNumberOfPasses = new System.Windows.Forms.TextBox();
            this.lblSpecialNumberOfPasses = new System.Windows.Forms.Label();
            this.tbSpecialSpaceLength = new System.Windows.Forms.TextBox();
            this.lblSpecialCutLength = new System.Windows.Forms.Label();
            this.tbSpecialCutLength = new System.Windows.Forms.TextBox();
            this.lblSpecialSpaceLength = new System.Windows.Forms.Label();
            this.lblSpecialSpeed = new System.Windows.Forms.Label();
            this.tbSpecialSpeed = new System.Windows.Forms.TextBox();
            this.lblSpecialForce = new System.Windows.Forms.Label();
            this.tbSpecialForce = new System.Windows.Forms.TextBox();
            this.lblSpecialMultiple = new System.Windows.Forms.Label();
            this.cmbSpecialMultiple = new System.Windows.Forms.ComboBox();
            this.tbSpecialSpacing = new System.Windows.Forms.TextBox();
            this.lblSpecialSpacing = new System.Windows.Forms.Label();
            this.cmbSpecialLineType = new System.Windows.Forms.ComboBox();
            this.tabTopCenter = new System.Windows.Forms.TableLayoutPanel();
            this.panelWorkingGuide = new System.Windows.Forms.Panel();
            this.btnAboutWorkingView = new System.Windows.Forms.Button();
            this.pbWorkingGuide = new System.Windows.Forms.PictureBox();
            this.gbWorkingView = new System.Windows.Forms.GroupBox();
            this.tabWorkingPerspective = new System.Windows.Forms.TableLayoutPanel();
            this.cbLoadToLeft = new System.Windows.Forms.CheckBox();
            this.cbLoadToRight = new System.Windows.Forms.CheckBox();
            this.tabModes = new System.Windows.Forms.TableLayoutPanel();
            this.gbWorkingMode = new System.Windows.Forms.GroupBox();
            this.tabWorkingMode = new System.Windows.Forms.TableLayoutPanel();
            this.cbLabelMode = new System.Windows.Forms.CheckBox();
            this.cbBoxMode = new System.Windows.Forms.CheckBox();
            this.gbMarkMode = new System.Windows.Forms.GroupBox();
            this.cmbMarkMode = new System.Windows.Forms.ComboBox();
            this.tabBottom = new System.Windows.Forms.TableLayoutPanel();
            this.tabBottomCenter = new System.Windows.Forms.TableLayoutPanel();
            this.gbBlackmarksSettings = new System.Windows.Forms.GroupBox();
            this.tabBlackmarksSettings = new System.Windows.Forms.TableLayoutPanel();
            this.btnRemoveSizes = new System.Windows.Forms.Button();
            this.tbCustomLength = new System.Windows.Forms.TextBox();
            this.lblCustomWidth = new System.Windows.Forms.Label();
            this.lblStandardSheetSize = new System.Windows.Forms.Label();
            this.lblCustomLength = new System.Windows.Forms.Label();
            this.tbCustomWidth = new System.Windows.Forms.TextBox();
            this.cmbStandardSheetSize = new System.Windows.Forms.ComboBox();
            this.btnAddSizes = new System.Windows.Forms.Button();
            this.gbJobLibrary = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnExportLibrary = new System.Windows.Forms.Button();
            this.btnImportLibrary = new System.Windows.Forms.Button();
            this.tabBottomLeft = new System.Windows.Forms.TableLayoutPanel();
            this.tabOpens = new System.Windows.Forms.TableLayoutPanel();
            this.btnOpenLastJob = new System.Windows.Forms.Button();
            this.btnStart = new System.Windows.Forms.Button();
            this.gbCopyMode = new System.Windows.Forms.GroupBox();
            this.tabCopyMode = new System.Windows.Forms.TableLayoutPanel();
            this.lblInfiniteCutsCounter = new System.Windows.Forms.Label();
            this.cbDeterminedCutsONOFF = new System.Windows.Forms.CheckBox();
            this.cbInfiniteCutsONOFF = new System.Windows.Forms.CheckBox();
            this.lblDeterminedCutsCounter = new System.Windows.Forms.Label();
            this.tbDeterminedCutsToDo = new System.Windows.Forms.TextBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnStopCutJob = new System.Windows.Forms.Button();
            this.btnCutTest = new System.Windows.Forms.Button();
            this.btnPauseResume = new System.Windows.Forms.Button();
            this.gbSheetAlignment = new System.Windows.Forms.GroupBox();
            this.tabSheetAlignment = new System.Windows.Forms.TableLayoutPanel();
            this.btnLoadSheet = new System.Windows.Forms.Button();
            this.btnAboutSheetAlignment = new System.Windows.Forms.Button();
            this.gbTag = new System.Windows.Forms.GroupBox();
            this.tabTag = new System.Windows.Forms.TableLayoutPanel();
            this.lblCuttingSpeed = new System.Windows.Forms.Label();
            this.tbCutSpeed = new System.Windows.Forms.TextBox();
            this.tbCutForce = new System.Windows.Forms.TextBox();
            this.lblCutForce = new System.Windows.Forms.Label();
            this.cmbTagPasses = new System.Windows.Forms.ComboBox();
            this.lblTagPasses = new System.Windows.Forms.Label();
            this.tbTagSpaceLength = new System.Windows.Forms.TextBox();
            this.lblTagSpaceLength = new System.Windows.Forms.Label();
            this.tbTagCutLength = new System.Windows.Forms.TextBox();
            this.lblTagCutLength = new System.Windows.Forms.Label();
            this.cbTagEnableDash = new System.Windows.Forms.CheckBox();
            this.ts = new System.Windows.Forms.ToolStrip();
            this.tsmAdvanced = new System.Windows.Forms.ToolStripDropDownButton();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.languageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.italianoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.koreanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiInitCutter = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmHelp = new System.Windows.Forms.ToolStripDropDownButton();
            this.userManualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.howToCutLabelsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.howToCutTagsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.howToCutBoxesWithCreasingToolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.howToCutBoxesWithoutCreasingToolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bwProcessingCutJob = new System.ComponentModel.BackgroundWorker();
            this.bwProcessingLoadSheet = new System.ComponentModel.BackgroundWorker();
            this.bwCheckPlotterName = new System.ComponentModel.BackgroundWorker();
            this.sfdJobLibrary = new System.Windows.Forms.SaveFileDialog();
            this.ofdJobLibrary = new System.Windows.Forms.OpenFileDialog();
            this.tabMain.SuspendLayout();
            this.tabTop.SuspendLayout();
            this.gbPreview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPreview)).BeginInit();
            this.gbSpecialColor.SuspendLayout();
            this.tabSpecialColor.SuspendLayout();
            this.tabTopCenter.SuspendLayout();
            this.panelWorkingGuide.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbWorkingGuide)).BeginInit();
            this.gbWorkingView.SuspendLayout();
            this.tabWorkingPerspective.SuspendLayout();
            this.tabModes.SuspendLayout();
            this.gbWorkingMode.SuspendLayout();
            this.tabWorkingMode.SuspendLayout();
            this.gbMarkMode.SuspendLayout();
            this.tabBottom.SuspendLayout();
            this.tabBottomCenter.SuspendLayout();
            this.gbBlackmarksSettings.SuspendLayout();
            this.tabBlackmarksSettings.SuspendLayout();
            this.gbJobLibrary.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tabBottomLeft.SuspendLayout();
            this.tabOpens.SuspendLayout();
            this.gbCopyMode.SuspendLayout();
            this.tabCopyMode.SuspendLayout();
            this.gbSheetAlignment.SuspendLayout();
            this.tabSheetAlignment.SuspendLayout();
            this.gbTag.SuspendLayout();
            this.tabTag.SuspendLayout();
            this.ts.SuspendLayout();
            this.SuspendLayout();
            //
            // serialPort1
            //
            this.serialPort1.ReadTimeout = 300;
            this.serialPort1.WriteBufferSize = 16;
            this.serialPort1.WriteTimeout = 300;
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
            //
            // btnOpen
            //
            this.btnOpen.BackColor = System.Drawing.Color.MediumSeaGreen;
            this.btnOpen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOpen.FlatAppearance.BorderSize = 0;
            this.btnOpen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpen.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnOpen.Location = new System.Drawing.Point(3, 3);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(123, 49);
            this.btnOpen.TabIndex = 7;
            this.btnOpen.UseVisualStyleBackColor = false;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            //
            // OpenPdfDialog
            //
            this.OpenPdfDialog.Filter = ".pdf|*.pdf";
            //
            // bwCutJob
            //
            this.bwCutJob.WorkerReportsProgress = true;
            this.bwCutJob.WorkerSupportsCancellation = true;
            this.bwCutJob.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwCutJob_DoWork);
            this.bwCutJob.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwCutJob_ProgressChanged);
            this.bwCutJob.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwCutJob_RunWorkerCompleted);
            //
            // btnSendHpgl
            //
            this.btnSendHpgl.Location = new System.Drawing.Point(3, 3);
            this.btnSendHpgl.Name = "btnSendHpgl";
            this.btnSendHpgl.Size = new System.Drawing.Size(57, 13);
            this.btnSendHpgl.TabIndex = 11;
            this.btnSendHpgl.Text = "Send HPGL";
            this.btnSendHpgl.UseVisualStyleBackColor = true;
            this.btnSendHpgl.Visible = false;
            this.btnSendHpgl.Click += new System.EventHandler(this.btnSendHpgl_Click);
            //
            // tabMain
            //
            this.tabMain.ColumnCount = 1;
            this.tabMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tabMain.Controls.Add(this.tabTop, 0, 0);
            this.tabMain.Controls.Add(this.tabBottom, 0, 1);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Location = new System.Drawing.Point(0, 25);
            this.tabMain.Name = "tabMain";
            this.tabMain.RowCount = 2;
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 54.82233F));
            this.tabMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 45.17767F));
            this.tabMain.Size = new System.Drawing.Size(994, 539);
            this.tabMain.TabIndex = 15;
            //
            // tabTop
            //
            this.tabTop.ColumnCount = 9;
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.695005F));
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.564293F));
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.632306F));
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.801275F));
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.719447F));
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.332625F));
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5.738576F));
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 29.22423F));
            this.tabTop.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25.0797F));
            this.tabTop.Controls.Add(this.btnOffsetXPlus, 5, 6);
            this.tabTop.Controls.Add(this.btnOffsetXMinus, 1, 6);
            this.tabTop.Controls.Add(this.label1, 0, 6);
            this.tabTop.Controls.Add(this.textBox1, 6, 6);
            this.tabTop.Controls.Add(this.lblOffsetXUnit, 4, 6);
            this.tabTop.Controls.Add(this.gbPreview, 1, 0);
            this.tabTop.Controls.Add(this.tbOffsetX, 3, 6);
            this.tabTop.Controls.Add(this.lblOffsetX, 2, 6);
            this.tabTop.Controls.Add(this.btnSendHpgl, 0, 0);
            this.tabTop.Controls.Add(this.btnOffsetYPlus, 0, 1);
            this.tabTop.Controls.Add(this.lblOffsetY, 0, 2);
            this.tabTop.Controls.Add(this.tbOffsetY, 0, 3);
            this.tabTop.Controls.Add(this.lblOffsetYUnit, 0, 4);
            this.tabTop.Controls.Add(this.btnOffsetYMinus, 0, 5);
            this.tabTop.Controls.Add(this.gbSpecialColor, 8, 0);
            this.tabTop.Controls.Add(this.tabTopCenter, 7, 0);
            this.tabTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabTop.Location = new System.Drawing.Point(3, 3);
            this.tabTop.Name = "tabTop";
            this.tabTop.RowCount = 7;
            this.tabTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.236204F));
            this.tabTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 23.90244F));
            this.tabTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.780488F));
            this.tabTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.58537F));
            this.tabTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.252427F));
            this.tabTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.49514F));
            this.tabTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 47F));
            this.tabTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tabTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tabTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tabTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tabTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tabTop.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tabTop.Size = new System.Drawing.Size(988, 289);
            this.tabTop.TabIndex = 9;
            //
            // btnOffsetXPlus
            //
            this.btnOffsetXPlus.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnOffsetXPlus.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOffsetXPlus.BackgroundImage")));
            this.btnOffsetXPlus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnOffsetXPlus.Location = new System.Drawing.Point(321, 244);
            this.btnOffsetXPlus.Name = "btnOffsetXPlus";
            this.btnOffsetXPlus.Size = new System.Drawing.Size(40, 40);
            this.btnOffsetXPlus.TabIndex = 17;
            this.btnOffsetXPlus.UseVisualStyleBackColor = true;
            this.btnOffsetXPlus.Click += new System.EventHandler(this.btnOffsetXPlus_Click);
            //
            // btnOffsetXMinus
            //
            this.btnOffsetXMinus.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnOffsetXMinus.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOffsetXMinus.BackgroundImage")));
            this.btnOffsetXMinus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnOffsetXMinus.Location = new System.Drawing.Point(117, 244);
            this.btnOffsetXMinus.Name = "btnOffsetXMinus";
            this.btnOffsetXMinus.Size = new System.Drawing.Size(40, 40);
            this.btnOffsetXMinus.TabIndex = 16;
            this.btnOffsetXMinus.UseVisualStyleBackColor = true;
            this.btnOffsetXMinus.Click += new System.EventHandler(this.btnOffsetXMinus_Click);
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 239);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 19;
            this.label1.Text = "label1";
            this.label1.Visible = false;
            //
            // textBox1
            //
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox1.Location = new System.Drawing.Point(393, 242);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Size = new System.Drawing.Size(50, 44);
            this.textBox1.TabIndex = 20;
            this.textBox1.Visible = false;
            //
            // lblOffsetXUnit
            //
            this.lblOffsetXUnit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblOffsetXUnit.AutoSize = true;
            this.lblOffsetXUnit.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblOffsetXUnit.Location = new System.Drawing.Point(285, 257);
            this.lblOffsetXUnit.Name = "lblOffsetXUnit";
            this.lblOffsetXUnit.Size = new System.Drawing.Size(23, 14);
            this.lblOffsetXUnit.TabIndex = 15;
            this.lblOffsetXUnit.Text = "mm";
            //
            // gbPreview
            //
            this.tabTop.SetColumnSpan(this.gbPreview, 6);
            this.gbPreview.Controls.Add(this.pbPreview);
            this.gbPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbPreview.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.gbPreview.Location = new System.Drawing.Point(69, 3);
            this.gbPreview.Name = "gbPreview";
            this.tabTop.SetRowSpan(this.gbPreview, 6);
            this.gbPreview.Size = new System.Drawing.Size(374, 233);
            this.gbPreview.TabIndex = 8;
            this.gbPreview.TabStop = false;
            this.gbPreview.Text = "PDF preview";
            //
            // pbPreview
            //
            this.pbPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbPreview.Location = new System.Drawing.Point(3, 18);
            this.pbPreview.Name = "pbPreview";
            this.pbPreview.Size = new System.Drawing.Size(368, 212);
            this.pbPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbPreview.TabIndex = 6;
            this.pbPreview.TabStop = false;
            //
            // tbOffsetX
            //
            this.tbOffsetX.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tbOffsetX.Location = new System.Drawing.Point(224, 254);
            this.tbOffsetX.Name = "tbOffsetX";
            this.tbOffsetX.Size = new System.Drawing.Size(48, 20);
            this.tbOffsetX.TabIndex = 11;
            this.tbOffsetX.Text = "0";
            //
            // lblOffsetX
            //
            this.lblOffsetX.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblOffsetX.AutoSize = true;
            this.lblOffsetX.Font = new System.Drawing.Font("Arial", 9F);
            this.lblOffsetX.Location = new System.Drawing.Point(163, 256);
            this.lblOffsetX.Name = "lblOffsetX";
            this.lblOffsetX.Size = new System.Drawing.Size(49, 15);
            this.lblOffsetX.TabIndex = 14;
            this.lblOffsetX.Text = "Offset X";
            //
            // btnOffsetYPlus
            //
            this.btnOffsetYPlus.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnOffsetYPlus.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOffsetYPlus.BackgroundImage")));
            this.btnOffsetYPlus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnOffsetYPlus.Location = new System.Drawing.Point(13, 36);
            this.btnOffsetYPlus.Name = "btnOffsetYPlus";
            this.btnOffsetYPlus.Size = new System.Drawing.Size(40, 40);
            this.btnOffsetYPlus.TabIndex = 19;
            this.btnOffsetYPlus.UseVisualStyleBackColor = true;
            this.btnOffsetYPlus.Click += new System.EventHandler(this.btnOffsetYPlus_Click);
            //
            // lblOffsetY
            //
            this.lblOffsetY.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblOffsetY.AutoSize = true;
            this.lblOffsetY.Font = new System.Drawing.Font("Arial", 9F);
            this.lblOffsetY.Location = new System.Drawing.Point(8, 85);
            this.lblOffsetY.Name = "lblOffsetY";
            this.lblOffsetY.Size = new System.Drawing.Size(49, 15);
            this.lblOffsetY.TabIndex = 12;
            this.lblOffsetY.Text = "Offset Y";
            //
            // tbOffsetY
            //
            this.tbOffsetY.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tbOffsetY.Location = new System.Drawing.Point(9, 110);
            this.tbOffsetY.Name = "tbOffsetY";
            this.tbOffsetY.Size = new System.Drawing.Size(48, 20);
            this.tbOffsetY.TabIndex = 10;
            this.tbOffsetY.Text = "0";
            //
            // lblOffsetYUnit
            //
            this.lblOffsetYUnit.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblOffsetYUnit.AutoSize = true;
            this.lblOffsetYUnit.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblOffsetYUnit.Location = new System.Drawing.Point(21, 140);
            this.lblOffsetYUnit.Name = "lblOffsetYUnit";
            this.lblOffsetYUnit.Size = new System.Drawing.Size(23, 14);
            this.lblOffsetYUnit.TabIndex = 13;
            this.lblOffsetYUnit.Text = "mm";
            //
            // btnOffsetYMinus
            //
            this.btnOffsetYMinus.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnOffsetYMinus.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOffsetYMinus.BackgroundImage")));
            this.btnOffsetYMinus.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnOffsetYMinus.Location = new System.Drawing.Point(13, 162);
            this.btnOffsetYMinus.Name = "btnOffsetYMinus";
            this.btnOffsetYMinus.Size = new System.Drawing.Size(40, 40);
            this.btnOffsetYMinus.TabIndex = 18;
            this.btnOffsetYMinus.UseVisualStyleBackColor = true;
            this.btnOffsetYMinus.Click += new System.EventHandler(this.btnOffsetYMinus_Click);
            //
            // gbSpecialColor
            //
            this.gbSpecialColor.Controls.Add(this.tabSpecialColor);
            this.gbSpecialColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSpecialColor.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.gbSpecialColor.ForeColor = System.Drawing.Color.Fuchsia;
            this.gbSpecialColor.Location = new System.Drawing.Point(738, 3);
            this.gbSpecialColor.Name = "gbSpecialColor";
            this.tabTop.SetRowSpan(this.gbSpecialColor, 7);
            this.gbSpecialColor.Size = new System.Drawing.Size(247, 283);
            this.gbSpecialColor.TabIndex = 20;
            this.gbSpecialColor.TabStop = false;
            //
            // tabSpecialColor
            //
            this.tabSpecialColor.ColumnCount = 2;
            this.tabSpecialColor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70.79646F));
            this.tabSpecialColor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 29.20354F));
            this.tabSpecialColor.Controls.Add(this.tbSpecialNumberOfPasses, 1, 7);
            this.tabSpecialColor.Controls.Add(this.lblSpecialNumberOfPasses, 0, 7);
            this.tabSpecialColor.Controls.Add(this.tbSpecialSpaceLength, 1, 2);
            this.tabSpecialColor.Controls.Add(this.lblSpecialCutLength, 0, 1);
            this.tabSpecialColor.Controls.Add(this.tbSpecialCutLength, 1, 1);
            this.tabSpecialColor.Controls.Add(this.lblSpecialSpaceLength, 0, 2);
            this.tabSpecialColor.Controls.Add(this.lblSpecialSpeed, 0, 4);
            this.tabSpecialColor.Controls.Add(this.tbSpecialSpeed, 1, 4);
            this.tabSpecialColor.Controls.Add(this.lblSpecialForce, 0, 3);
            this.tabSpecialColor.Controls.Add(this.tbSpecialForce, 1, 3);
            this.tabSpecialColor.Controls.Add(this.lblSpecialMultiple, 0, 5);
            this.tabSpecialColor.Controls.Add(this.cmbSpecialMultiple, 1, 5);
            this.tabSpecialColor.Controls.Add(this.tbSpecialSpacing, 1, 6);
            this.tabSpecialColor.Controls.Add(this.lblSpecialSpacing, 0, 6);
            this.tabSpecialColor.Controls.Add(this.cmbSpecialLineType, 0, 0);
            this.tabSpecialColor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabSpecialColor.Enabled = false;
            this.tabSpecialColor.Location = new System.Drawing.Point(3, 18);
            this.tabSpecialColor.Name = "tabSpecialColor";
            this.tabSpecialColor.RowCount = 8;
            this.tabSpecialColor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.49953F));
            this.tabSpecialColor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.49953F));
            this.tabSpecialColor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.49953F));
            this.tabSpecialColor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.49953F));
            this.tabSpecialColor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.49953F));
            this.tabSpecialColor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.49953F));
            this.tabSpecialColor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.49953F));
            this.tabSpecialColor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.50328F));
            this.tabSpecialColor.Size = new System.Drawing.Size(241, 262);
            this.tabSpecialColor.TabIndex = 0;
            //
            // tbSpecialNumberOfPasses
            //
            this.tbSpecialNumberOfPasses.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSpecialNumberOfPasses.Font = new System.Drawing.Font("Arial", 9.75F);
            this.tbSpecialNumberOfPasses.Location = new System.Drawing.Point(173, 232);
            this.tbSpecialNumberOfPasses.Name = "tbSpecialNumberOfPasses";
            this.tbSpecialNumberOfPasses.Size = new System.Drawing.Size(65, 22);
            this.tbSpecialNumberOfPasses.TabIndex = 14;
            //
            // lblSpecialNumberOfPasses
            //
            this.lblSpecialNumberOfPasses.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSpecialNumberOfPasses.AutoSize = true;
            this.lblSpecialNumberOfPasses.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblSpecialNumberOfPasses.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSpecialNumberOfPasses.Location = new System.Drawing.Point(3, 235);
            this.lblSpecialNumberOfPasses.Name = "lblSpecialNumberOfPasses";
            this.lblSpecialNumberOfPasses.Size = new System.Drawing.Size(0, 16);
            this.lblSpecialNumberOfPasses.TabIndex = 13;
            //
            // tbSpecialSpaceLength
            //
            this.tbSpecialSpaceLength.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSpecialSpaceLength.Font = new System.Drawing.Font("Arial", 9.75F);
            this.tbSpecialSpaceLength.Location = new System.Drawing.Point(173, 69);
            this.tbSpecialSpaceLength.Name = "tbSpecialSpaceLength";
            this.tbSpecialSpaceLength.Size = new System.Drawing.Size(65, 22);
            this.tbSpecialSpaceLength.TabIndex = 4;
            //
            // lblSpecialCutLength
            //
            this.lblSpecialCutLength.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSpecialCutLength.AutoSize = true;
            this.lblSpecialCutLength.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblSpecialCutLength.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSpecialCutLength.Location = new System.Drawing.Point(3, 40);
            this.lblSpecialCutLength.Name = "lblSpecialCutLength";
            this.lblSpecialCutLength.Size = new System.Drawing.Size(0, 16);
            this.lblSpecialCutLength.TabIndex = 1;
            //
            // tbSpecialCutLength
            //
            this.tbSpecialCutLength.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSpecialCutLength.Font = new System.Drawing.Font("Arial", 9.75F);
            this.tbSpecialCutLength.Location = new System.Drawing.Point(173, 37);
            this.tbSpecialCutLength.Name = "tbSpecialCutLength";
            this.tbSpecialCutLength.Size = new System.Drawing.Size(65, 22);
            this.tbSpecialCutLength.TabIndex = 2;
            //
            // lblSpecialSpaceLength
            //
            this.lblSpecialSpaceLength.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSpecialSpaceLength.AutoSize = true;
            this.lblSpecialSpaceLength.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblSpecialSpaceLength.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSpecialSpaceLength.Location = new System.Drawing.Point(3, 72);
            this.lblSpecialSpaceLength.Name = "lblSpecialSpaceLength";
            this.lblSpecialSpaceLength.Size = new System.Drawing.Size(0, 16);
            this.lblSpecialSpaceLength.TabIndex = 3;
            //
            // lblSpecialSpeed
            //
            this.lblSpecialSpeed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSpecialSpeed.AutoSize = true;
            this.lblSpecialSpeed.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblSpecialSpeed.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSpecialSpeed.Location = new System.Drawing.Point(3, 136);
            this.lblSpecialSpeed.Name = "lblSpecialSpeed";
            this.lblSpecialSpeed.Size = new System.Drawing.Size(0, 16);
            this.lblSpecialSpeed.TabIndex = 5;
            //
            // tbSpecialSpeed
            //
            this.tbSpecialSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSpecialSpeed.Font = new System.Drawing.Font("Arial", 9.75F);
            this.tbSpecialSpeed.Location = new System.Drawing.Point(173, 133);
            this.tbSpecialSpeed.Name = "tbSpecialSpeed";
            this.tbSpecialSpeed.Size = new System.Drawing.Size(65, 22);
            this.tbSpecialSpeed.TabIndex = 6;
            //
            // lblSpecialForce
            //
            this.lblSpecialForce.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSpecialForce.AutoSize = true;
            this.lblSpecialForce.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblSpecialForce.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSpecialForce.Location = new System.Drawing.Point(3, 104);
            this.lblSpecialForce.Name = "lblSpecialForce";
            this.lblSpecialForce.Size = new System.Drawing.Size(0, 16);
            this.lblSpecialForce.TabIndex = 7;
            //
            // tbSpecialForce
            //
            this.tbSpecialForce.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSpecialForce.Font = new System.Drawing.Font("Arial", 9.75F);
            this.tbSpecialForce.Location = new System.Drawing.Point(173, 101);
            this.tbSpecialForce.Name = "tbSpecialForce";
            this.tbSpecialForce.Size = new System.Drawing.Size(65, 22);
            this.tbSpecialForce.TabIndex = 8;
            //
            // lblSpecialMultiple
            //
            this.lblSpecialMultiple.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSpecialMultiple.AutoSize = true;
            this.lblSpecialMultiple.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblSpecialMultiple.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSpecialMultiple.Location = new System.Drawing.Point(3, 168);
            this.lblSpecialMultiple.Name = "lblSpecialMultiple";
            this.lblSpecialMultiple.Size = new System.Drawing.Size(0, 16);
            this.lblSpecialMultiple.TabIndex = 9;
            //
            // cmbSpecialMultiple
            //
            this.cmbSpecialMultiple.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbSpecialMultiple.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSpecialMultiple.Font = new System.Drawing.Font("Arial", 9.75F);
            this.cmbSpecialMultiple.FormattingEnabled = true;
            this.cmbSpecialMultiple.Items.AddRange(new object[] {
            "1",
            "2"});
            this.cmbSpecialMultiple.Location = new System.Drawing.Point(173, 164);
            this.cmbSpecialMultiple.Name = "cmbSpecialMultiple";
            this.cmbSpecialMultiple.Size = new System.Drawing.Size(65, 24);
            this.cmbSpecialMultiple.TabIndex = 10;
            //
            // tbSpecialSpacing
            //
            this.tbSpecialSpacing.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSpecialSpacing.Font = new System.Drawing.Font("Arial", 9.75F);
            this.tbSpecialSpacing.Location = new System.Drawing.Point(173, 197);
            this.tbSpecialSpacing.Name = "tbSpecialSpacing";
            this.tbSpecialSpacing.Size = new System.Drawing.Size(65, 22);
            this.tbSpecialSpacing.TabIndex = 12;
            //
            // lblSpecialSpacing
            //
            this.lblSpecialSpacing.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSpecialSpacing.AutoSize = true;
            this.lblSpecialSpacing.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lblSpecialSpacing.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSpecialSpacing.Location = new System.Drawing.Point(3, 200);
            this.lblSpecialSpacing.Name = "lblSpecialSpacing";
            this.lblSpecialSpacing.Size = new System.Drawing.Size(0, 16);
            this.lblSpecialSpacing.TabIndex = 11;
            //
            // cmbSpecialLineType
            //
            this.cmbSpecialLineType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tabSpecialColor.SetColumnSpan(this.cmbSpecialLineType, 2);
            this.cmbSpecialLineType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSpecialLineType.Font = new System.Drawing.Font("Arial", 9.75F);
            this.cmbSpecialLineType.FormattingEnabled = true;
            this.cmbSpecialLineType.Items.AddRange(new object[] {
            "",
            "",
            ""});
            this.cmbSpecialLineType.Location = new System.Drawing.Point(3, 4);
            this.cmbSpecialLineType.Name = "cmbSpecialLineType";
            this.cmbSpecialLineType.Size = new System.Drawing.Size(151, 24);
            this.cmbSpecialLineType.TabIndex = 0;
            //
            // tabTopCenter
            //
            this.tabTopCenter.ColumnCount = 2;
            this.tabTopCenter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45.58304F));
            this.tabTopCenter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 54.41696F));
            this.tabTopCenter.Controls.Add(this.panelWorkingGuide, 0, 1);
            this.tabTopCenter.Controls.Add(this.gbWorkingView, 0, 0);
            this.tabTopCenter.Controls.Add(this.tabModes, 1, 0);
            this.tabTopCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabTopCenter.Location = new System.Drawing.Point(449, 3);
            this.tabTopCenter.Name = "tabTopCenter";
            this.tabTopCenter.RowCount = 2;
            this.tabTop.SetRowSpan(this.tabTopCenter, 7);
            this.tabTopCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 54.83871F));
            this.tabTopCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 45.16129F));
            this.tabTopCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tabTopCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tabTopCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tabTopCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tabTopCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tabTopCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tabTopCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tabTopCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tabTopCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tabTopCenter.Size = new System.Drawing.Size(283, 283);
            this.tabTopCenter.TabIndex = 21;
            //
            // panelWorkingGuide
            //
            this.tabTopCenter.SetColumnSpan(this.panelWorkingGuide, 2);
            this.panelWorkingGuide.Controls.Add(this.btnAboutWorkingView);
            this.panelWorkingGuide.Controls.Add(this.pbWorkingGuide);
            this.panelWorkingGuide.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelWorkingGuide.Location = new System.Drawing.Point(3, 158);
            this.panelWorkingGuide.Name = "panelWorkingGuide";
            this.panelWorkingGuide.Size = new System.Drawing.Size(277, 122);
            this.panelWorkingGuide.TabIndex = 19;
            //
            // btnAboutWorkingView
            //
            this.btnAboutWorkingView.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnAboutWorkingView.FlatAppearance.BorderSize = 0;
            this.btnAboutWorkingView.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAboutWorkingView.ForeColor = System.Drawing.Color.White;
            this.btnAboutWorkingView.Location = new System.Drawing.Point(3, 3);
            this.btnAboutWorkingView.Name = "btnAboutWorkingView";
            this.btnAboutWorkingView.Size = new System.Drawing.Size(20, 20);
            this.btnAboutWorkingView.TabIndex = 1;
            this.btnAboutWorkingView.Text = "?";
            this.btnAboutWorkingView.UseVisualStyleBackColor = false;
            this.btnAboutWorkingView.Click += new System.EventHandler(this.btnAboutWorkingView_Click);
            //
            // pbWorkingGuide
            //
            this.pbWorkingGuide.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.pbWorkingGuide.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbWorkingGuide.Location = new System.Drawing.Point(0, 0);
            this.pbWorkingGuide.Name = "pbWorkingGuide";
            this.pbWorkingGuide.Size = new System.Drawing.Size(277, 122);
            this.pbWorkingGuide.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbWorkingGuide.TabIndex = 0;
            this.pbWorkingGuide.TabStop = false;
            //
            // gbWorkingView
            //
            this.gbWorkingView.Controls.Add(this.tabWorkingPerspective);
            this.gbWorkingView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbWorkingView.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.gbWorkingView.Location = new System.Drawing.Point(3, 3);
            this.gbWorkingView.Name = "gbWorkingView";
            this.gbWorkingView.Size = new System.Drawing.Size(122, 149);
            this.gbWorkingView.TabIndex = 18;
            this.gbWorkingView.TabStop = false;
            //
            // tabWorkingPerspective
            //
            this.tabWorkingPerspective.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.tabWorkingPerspective.ColumnCount = 1;
            this.tabWorkingPerspective.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabWorkingPerspective.Controls.Add(this.cbLoadToLeft, 0, 0);
            this.tabWorkingPerspective.Controls.Add(this.cbLoadToRight, 0, 1);
            this.tabWorkingPerspective.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabWorkingPerspective.Location = new System.Drawing.Point(3, 18);
            this.tabWorkingPerspective.Name = "tabWorkingPerspective";
            this.tabWorkingPerspective.RowCount = 2;
            this.tabWorkingPerspective.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 19.04762F));
            this.tabWorkingPerspective.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 19.04762F));
            this.tabWorkingPerspective.Size = new System.Drawing.Size(116, 128);
            this.tabWorkingPerspective.TabIndex = 0;
            //
            // cbLoadToLeft
            //
            this.cbLoadToLeft.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.cbLoadToLeft.AutoSize = true;
            this.cbLoadToLeft.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbLoadToLeft.Location = new System.Drawing.Point(98, 25);
            this.cbLoadToLeft.Name = "cbLoadToLeft";
            this.cbLoadToLeft.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cbLoadToLeft.Size = new System.Drawing.Size(15, 14);
            this.cbLoadToLeft.TabIndex = 1;
            this.cbLoadToLeft.UseVisualStyleBackColor = true;
            //
            // cbLoadToRight
            //
            this.cbLoadToRight.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.cbLoadToRight.AutoSize = true;
            this.cbLoadToRight.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbLoadToRight.Location = new System.Drawing.Point(98, 89);
            this.cbLoadToRight.Name = "cbLoadToRight";
            this.cbLoadToRight.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cbLoadToRight.Size = new System.Drawing.Size(15, 14);
            this.cbLoadToRight.TabIndex = 0;
            this.cbLoadToRight.UseVisualStyleBackColor = true;
            //
            // tabModes
            //
            this.tabModes.ColumnCount = 1;
            this.tabModes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tabModes.Controls.Add(this.gbWorkingMode, 0, 0);
            this.tabModes.Controls.Add(this.gbMarkMode, 0, 1);
            this.tabModes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabModes.Location = new System.Drawing.Point(131, 3);
            this.tabModes.Name = "tabModes";
            this.tabModes.RowCount = 2;
            this.tabModes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 63.07692F));
            this.tabModes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 36.92308F));
            this.tabModes.Size = new System.Drawing.Size(149, 149);
            this.tabModes.TabIndex = 21;
            //
            // gbWorkingMode
            //
            this.gbWorkingMode.Controls.Add(this.tabWorkingMode);
            this.gbWorkingMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbWorkingMode.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbWorkingMode.Location = new System.Drawing.Point(3, 3);
            this.gbWorkingMode.Name = "gbWorkingMode";
            this.gbWorkingMode.Size = new System.Drawing.Size(143, 87);
            this.gbWorkingMode.TabIndex = 21;
            this.gbWorkingMode.TabStop = false;
            //
            // tabWorkingMode
            //
            this.tabWorkingMode.ColumnCount = 1;
            this.tabWorkingMode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tabWorkingMode.Controls.Add(this.cbLabelMode, 0, 0);
            this.tabWorkingMode.Controls.Add(this.cbBoxMode, 0, 1);
            this.tabWorkingMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabWorkingMode.Location = new System.Drawing.Point(3, 16);
            this.tabWorkingMode.Name = "tabWorkingMode";
            this.tabWorkingMode.RowCount = 2;
            this.tabWorkingMode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tabWorkingMode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tabWorkingMode.Size = new System.Drawing.Size(137, 68);
            this.tabWorkingMode.TabIndex = 0;
            //
            // cbLabelMode
            //
            this.cbLabelMode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbLabelMode.AutoSize = true;
            this.cbLabelMode.Checked = true;
            this.cbLabelMode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbLabelMode.Font = new System.Drawing.Font("Arial", 8.25F);
            this.cbLabelMode.Location = new System.Drawing.Point(3, 10);
            this.cbLabelMode.Name = "cbLabelMode";
            this.cbLabelMode.Size = new System.Drawing.Size(15, 14);
            this.cbLabelMode.TabIndex = 0;
            this.cbLabelMode.UseVisualStyleBackColor = true;
            this.cbLabelMode.CheckedChanged += new System.EventHandler(this.cbLabelMode_CheckedChanged);
            //
            // cbBoxMode
            //
            this.cbBoxMode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbBoxMode.AutoSize = true;
            this.cbBoxMode.Font = new System.Drawing.Font("Arial", 8.25F);
            this.cbBoxMode.Location = new System.Drawing.Point(3, 44);
            this.cbBoxMode.Name = "cbBoxMode";
            this.cbBoxMode.Size = new System.Drawing.Size(15, 14);
            this.cbBoxMode.TabIndex = 1;
            this.cbBoxMode.UseVisualStyleBackColor = true;
            this.cbBoxMode.CheckedChanged += new System.EventHandler(this.cbBoxMode_CheckedChanged);
            //
            // gbMarkMode
            //
            this.gbMarkMode.Controls.Add(this.cmbMarkMode);
            this.gbMarkMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbMarkMode.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbMarkMode.Location = new System.Drawing.Point(3, 96);
            this.gbMarkMode.Name = "gbMarkMode";
            this.gbMarkMode.Size = new System.Drawing.Size(143, 50);
            this.gbMarkMode.TabIndex = 22;
            this.gbMarkMode.TabStop = false;
            //
            // cmbMarkMode
            //
            this.cmbMarkMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbMarkMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMarkMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cmbMarkMode.FormattingEnabled = true;
            this.cmbMarkMode.Items.AddRange(new object[] {
            "4 MARKS",
            "2 MARKS",
            "None"});
            this.cmbMarkMode.Location = new System.Drawing.Point(3, 19);
            this.cmbMarkMode.Name = "cmbMarkMode";
            this.cmbMarkMode.Size = new System.Drawing.Size(137, 21);
            this.cmbMarkMode.TabIndex = 14;
            //
            // tabBottom
            //
            this.tabBottom.ColumnCount = 3;
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55.46511F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.53488F));
            this.tabBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25.11628F));
            this.tabBottom.Controls.Add(this.tabBottomCenter, 1, 0);
            this.tabBottom.Controls.Add(this.tabBottomLeft, 0, 0);
            this.tabBottom.Controls.Add(this.gbTag, 2, 0);
            this.tabBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabBottom.Location = new System.Drawing.Point(3, 298);
            this.tabBottom.Name = "tabBottom";
            this.tabBottom.RowCount = 1;
            this.tabBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 238F));
            this.tabBottom.Size = new System.Drawing.Size(988, 238);
            this.tabBottom.TabIndex = 10;
            //
            // tabBottomCenter
            //
            this.tabBottomCenter.ColumnCount = 1;
            this.tabBottomCenter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 51.07527F));
            this.tabBottomCenter.Controls.Add(this.gbBlackmarksSettings, 0, 1);
            this.tabBottomCenter.Controls.Add(this.gbJobLibrary, 0, 0);
            this.tabBottomCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabBottomCenter.Location = new System.Drawing.Point(550, 3);
            this.tabBottomCenter.Name = "tabBottomCenter";
            this.tabBottomCenter.RowCount = 2;
            this.tabBottomCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 24.88263F));
            this.tabBottomCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 75.11737F));
            this.tabBottomCenter.Size = new System.Drawing.Size(186, 232);
            this.tabBottomCenter.TabIndex = 7;
            //
            // gbBlackmarksSettings
            //
            this.gbBlackmarksSettings.Controls.Add(this.tabBlackmarksSettings);
            this.gbBlackmarksSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbBlackmarksSettings.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbBlackmarksSettings.Location = new System.Drawing.Point(3, 60);
            this.gbBlackmarksSettings.Name = "gbBlackmarksSettings";
            this.gbBlackmarksSettings.Size = new System.Drawing.Size(180, 169);
            this.gbBlackmarksSettings.TabIndex = 13;
            this.gbBlackmarksSettings.TabStop = false;
            //
            // tabBlackmarksSettings
            //
            this.tabBlackmarksSettings.ColumnCount = 2;
            this.tabBlackmarksSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tabBlackmarksSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tabBlackmarksSettings.Controls.Add(this.btnRemoveSizes, 1, 1);
            this.tabBlackmarksSettings.Controls.Add(this.tbCustomLength, 1, 3);
            this.tabBlackmarksSettings.Controls.Add(this.lblCustomWidth, 0, 2);
            this.tabBlackmarksSettings.Controls.Add(this.lblStandardSheetSize, 0, 0);
            this.tabBlackmarksSettings.Controls.Add(this.lblCustomLength, 0, 3);
            this.tabBlackmarksSettings.Controls.Add(this.tbCustomWidth, 1, 2);
            this.tabBlackmarksSettings.Controls.Add(this.cmbStandardSheetSize, 1, 0);
            this.tabBlackmarksSettings.Controls.Add(this.btnAddSizes, 0, 1);
            this.tabBlackmarksSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabBlackmarksSettings.Location = new System.Drawing.Point(3, 17);
            this.tabBlackmarksSettings.Name = "tabBlackmarksSettings";
            this.tabBlackmarksSettings.RowCount = 4;
            this.tabBlackmarksSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tabBlackmarksSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tabBlackmarksSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tabBlackmarksSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tabBlackmarksSettings.Size = new System.Drawing.Size(174, 149);
            this.tabBlackmarksSettings.TabIndex = 3;
            //
            // btnRemoveSizes
            //
            this.btnRemoveSizes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRemoveSizes.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnRemoveSizes.Enabled = false;
            this.btnRemoveSizes.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.btnRemoveSizes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRemoveSizes.Font = new System.Drawing.Font("Arial", 9F);
            this.btnRemoveSizes.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnRemoveSizes.Location = new System.Drawing.Point(90, 40);
            this.btnRemoveSizes.Name = "btnRemoveSizes";
            this.btnRemoveSizes.Size = new System.Drawing.Size(81, 24);
            this.btnRemoveSizes.TabIndex = 8;
            this.btnRemoveSizes.Text = "Remove";
            this.btnRemoveSizes.UseVisualStyleBackColor = false;
            this.btnRemoveSizes.Click += new System.EventHandler(this.btnRemoveSizes_Click);
            //
            // tbCustomLength
            //
            this.tbCustomLength.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCustomLength.Font = new System.Drawing.Font("Arial", 9F);
            this.tbCustomLength.Location = new System.Drawing.Point(90, 119);
            this.tbCustomLength.Name = "tbCustomLength";
            this.tbCustomLength.ReadOnly = true;
            this.tbCustomLength.Size = new System.Drawing.Size(81, 21);
            this.tbCustomLength.TabIndex = 5;
            this.tbCustomLength.Text = "0";
            //
            // lblCustomWidth
            //
            this.lblCustomWidth.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCustomWidth.AutoSize = true;
            this.lblCustomWidth.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomWidth.Location = new System.Drawing.Point(3, 85);
            this.lblCustomWidth.Name = "lblCustomWidth";
            this.lblCustomWidth.Size = new System.Drawing.Size(0, 15);
            this.lblCustomWidth.TabIndex = 2;
            //
            // lblStandardSheetSize
            //
            this.lblStandardSheetSize.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblStandardSheetSize.AutoSize = true;
            this.lblStandardSheetSize.Font = new System.Drawing.Font("Arial", 9F);
            this.lblStandardSheetSize.Location = new System.Drawing.Point(3, 11);
            this.lblStandardSheetSize.Name = "lblStandardSheetSize";
            this.lblStandardSheetSize.Size = new System.Drawing.Size(0, 15);
            this.lblStandardSheetSize.TabIndex = 0;
            //
            // lblCustomLength
            //
            this.lblCustomLength.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCustomLength.AutoSize = true;
            this.lblCustomLength.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomLength.Location = new System.Drawing.Point(3, 122);
            this.lblCustomLength.Name = "lblCustomLength";
            this.lblCustomLength.Size = new System.Drawing.Size(0, 15);
            this.lblCustomLength.TabIndex = 3;
            //
            // tbCustomWidth
            //
            this.tbCustomWidth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCustomWidth.Font = new System.Drawing.Font("Arial", 9F);
            this.tbCustomWidth.Location = new System.Drawing.Point(90, 82);
            this.tbCustomWidth.Name = "tbCustomWidth";
            this.tbCustomWidth.ReadOnly = true;
            this.tbCustomWidth.Size = new System.Drawing.Size(81, 21);
            this.tbCustomWidth.TabIndex = 4;
            this.tbCustomWidth.Text = "0";
            //
            // cmbStandardSheetSize
            //
            this.cmbStandardSheetSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbStandardSheetSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStandardSheetSize.DropDownWidth = 140;
            this.cmbStandardSheetSize.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbStandardSheetSize.FormattingEnabled = true;
            this.cmbStandardSheetSize.Location = new System.Drawing.Point(90, 7);
            this.cmbStandardSheetSize.Name = "cmbStandardSheetSize";
            this.cmbStandardSheetSize.Size = new System.Drawing.Size(81, 23);
            this.cmbStandardSheetSize.TabIndex = 1;
            //
            // btnAddSizes
            //
            this.btnAddSizes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddSizes.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnAddSizes.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.btnAddSizes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddSizes.Font = new System.Drawing.Font("Arial", 9F);
            this.btnAddSizes.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnAddSizes.Location = new System.Drawing.Point(3, 40);
            this.btnAddSizes.Name = "btnAddSizes";
            this.btnAddSizes.Size = new System.Drawing.Size(81, 24);
            this.btnAddSizes.TabIndex = 7;
            this.btnAddSizes.Text = "Add";
            this.btnAddSizes.UseVisualStyleBackColor = false;
            this.btnAddSizes.Click += new System.EventHandler(this.btnAddSizes_Click);
            //
            // gbJobLibrary
            //
            this.gbJobLibrary.Controls.Add(this.tableLayoutPanel1);
            this.gbJobLibrary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbJobLibrary.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.gbJobLibrary.Location = new System.Drawing.Point(3, 3);
            this.gbJobLibrary.Name = "gbJobLibrary";
            this.gbJobLibrary.Size = new System.Drawing.Size(180, 51);
            this.gbJobLibrary.TabIndex = 14;
            this.gbJobLibrary.TabStop = false;
            this.gbJobLibrary.Text = "Job library";
            //
            // tableLayoutPanel1
            //
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.btnExportLibrary, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnImportLibrary, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 18);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(174, 30);
            this.tableLayoutPanel1.TabIndex = 0;
            //
            // btnExportLibrary
            //
            this.btnExportLibrary.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnExportLibrary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExportLibrary.Enabled = false;
            this.btnExportLibrary.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.btnExportLibrary.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExportLibrary.Font = new System.Drawing.Font("Arial", 9F);
            this.btnExportLibrary.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnExportLibrary.Location = new System.Drawing.Point(90, 3);
            this.btnExportLibrary.Name = "btnExportLibrary";
            this.btnExportLibrary.Size = new System.Drawing.Size(81, 24);
            this.btnExportLibrary.TabIndex = 8;
            this.btnExportLibrary.Text = "Export";
            this.btnExportLibrary.UseVisualStyleBackColor = false;
            this.btnExportLibrary.Click += new System.EventHandler(this.btnExportLibrary_Click);
            //
            // btnImportLibrary
            //
            this.btnImportLibrary.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnImportLibrary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnImportLibrary.Enabled = false;
            this.btnImportLibrary.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonShadow;
            this.btnImportLibrary.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnImportLibrary.Font = new System.Drawing.Font("Arial", 9F);
            this.btnImportLibrary.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnImportLibrary.Location = new System.Drawing.Point(3, 3);
            this.btnImportLibrary.Name = "btnImportLibrary";
            this.btnImportLibrary.Size = new System.Drawing.Size(81, 24);
            this.btnImportLibrary.TabIndex = 8;
            this.btnImportLibrary.Text = "Import";
            this.btnImportLibrary.UseVisualStyleBackColor = false;
            this.btnImportLibrary.Click += new System.EventHandler(this.btnImportLibrary_Click);
            //
            // tabBottomLeft
            //
            this.tabBottomLeft.ColumnCount = 4;
            this.tabBottomLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25.07303F));
            this.tabBottomLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26.09543F));
            this.tabBottomLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23.75852F));
            this.tabBottomLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25.07303F));
            this.tabBottomLeft.Controls.Add(this.tabOpens, 0, 0);
            this.tabBottomLeft.Controls.Add(this.btnStart, 0, 2);
            this.tabBottomLeft.Controls.Add(this.gbCopyMode, 2, 0);
            this.tabBottomLeft.Controls.Add(this.lblStatus, 0, 1);
            this.tabBottomLeft.Controls.Add(this.btnStopCutJob, 1, 2);
            this.tabBottomLeft.Controls.Add(this.btnCutTest, 3, 2);
            this.tabBottomLeft.Controls.Add(this.btnPauseResume, 2, 2);
            this.tabBottomLeft.Controls.Add(this.gbSheetAlignment, 1, 0);
            this.tabBottomLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabBottomLeft.Location = new System.Drawing.Point(3, 3);
            this.tabBottomLeft.Name = "tabBottomLeft";
            this.tabBottomLeft.RowCount = 3;
            this.tabBottomLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50.2463F));
            this.tabBottomLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15.76355F));
            this.tabBottomLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.65654F));
            this.tabBottomLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tabBottomLeft.Size = new System.Drawing.Size(541, 232);
            this.tabBottomLeft.TabIndex = 0;
            //
            // tabOpens
            //
            this.tabOpens.ColumnCount = 1;
            this.tabOpens.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabOpens.Controls.Add(this.btnOpen, 0, 0);
            this.tabOpens.Controls.Add(this.btnOpenLastJob, 0, 1);
            this.tabOpens.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabOpens.Location = new System.Drawing.Point(3, 3);
            this.tabOpens.Name = "tabOpens";
            this.tabOpens.RowCount = 2;
            this.tabOpens.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tabOpens.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tabOpens.Size = new System.Drawing.Size(129, 110);
            this.tabOpens.TabIndex = 2;
            //
            // btnOpenLastJob
            //
            this.btnOpenLastJob.BackColor = System.Drawing.Color.MediumSeaGreen;
            this.btnOpenLastJob.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOpenLastJob.FlatAppearance.BorderSize = 0;
            this.btnOpenLastJob.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpenLastJob.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOpenLastJob.Location = new System.Drawing.Point(3, 58);
            this.btnOpenLastJob.Name = "btnOpenLastJob";
            this.btnOpenLastJob.Size = new System.Drawing.Size(123, 49);
            this.btnOpenLastJob.TabIndex = 8;
            this.btnOpenLastJob.UseVisualStyleBackColor = false;
            this.btnOpenLastJob.Click += new System.EventHandler(this.btnOpenLastJob_Click);
            //
            // btnStart
            //
            this.btnStart.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.btnStart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnStart.Enabled = false;
            this.btnStart.FlatAppearance.BorderSize = 0;
            this.btnStart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStart.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnStart.Location = new System.Drawing.Point(3, 155);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(129, 74);
            this.btnStart.TabIndex = 15;
            this.btnStart.UseVisualStyleBackColor = false;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            //
            // gbCopyMode
            //
            this.tabBottomLeft.SetColumnSpan(this.gbCopyMode, 2);
            this.gbCopyMode.Controls.Add(this.tabCopyMode);
            this.gbCopyMode.Dock = System.Windows.Forms.DockStyle.Right;
            this.gbCopyMode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.gbCopyMode.Location = new System.Drawing.Point(292, 3);
            this.gbCopyMode.Name = "gbCopyMode";
            this.tabBottomLeft.SetRowSpan(this.gbCopyMode, 2);
            this.gbCopyMode.Size = new System.Drawing.Size(246, 146);
            this.gbCopyMode.TabIndex = 12;
            this.gbCopyMode.TabStop = false;
            //
            // tabCopyMode
            //
            this.tabCopyMode.ColumnCount = 3;
            this.tabCopyMode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 51.66667F));
            this.tabCopyMode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.5F));
            this.tabCopyMode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25.33937F));
            this.tabCopyMode.Controls.Add(this.lblInfiniteCutsCounter, 1, 1);
            this.tabCopyMode.Controls.Add(this.cbDeterminedCutsONOFF, 0, 0);
            this.tabCopyMode.Controls.Add(this.cbInfiniteCutsONOFF, 0, 1);
            this.tabCopyMode.Controls.Add(this.lblDeterminedCutsCounter, 1, 0);
            this.tabCopyMode.Controls.Add(this.tbDeterminedCutsToDo, 2, 0);
            this.tabCopyMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCopyMode.Location = new System.Drawing.Point(3, 18);
            this.tabCopyMode.Name = "tabCopyMode";
            this.tabCopyMode.RowCount = 2;
            this.tabCopyMode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tabCopyMode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tabCopyMode.Size = new System.Drawing.Size(240, 125);
            this.tabCopyMode.TabIndex = 1;
            //
            // lblInfiniteCutsCounter
            //
            this.lblInfiniteCutsCounter.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblInfiniteCutsCounter.AutoSize = true;
            this.lblInfiniteCutsCounter.Font = new System.Drawing.Font("Arial", 9F);
            this.lblInfiniteCutsCounter.Location = new System.Drawing.Point(127, 86);
            this.lblInfiniteCutsCounter.Name = "lblInfiniteCutsCounter";
            this.lblInfiniteCutsCounter.Size = new System.Drawing.Size(14, 15);
            this.lblInfiniteCutsCounter.TabIndex = 4;
            this.lblInfiniteCutsCounter.Text = "0";
            //
            // cbDeterminedCutsONOFF
            //
            this.cbDeterminedCutsONOFF.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.cbDeterminedCutsONOFF.AutoSize = true;
            this.cbDeterminedCutsONOFF.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbDeterminedCutsONOFF.Location = new System.Drawing.Point(106, 24);
            this.cbDeterminedCutsONOFF.Name = "cbDeterminedCutsONOFF";
            this.cbDeterminedCutsONOFF.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cbDeterminedCutsONOFF.Size = new System.Drawing.Size(15, 14);
            this.cbDeterminedCutsONOFF.TabIndex = 0;
            this.cbDeterminedCutsONOFF.UseVisualStyleBackColor = true;
            this.cbDeterminedCutsONOFF.CheckedChanged += new System.EventHandler(this.cbDeterminedCutsONOFF_CheckedChanged);
            //
            // cbInfiniteCutsONOFF
            //
            this.cbInfiniteCutsONOFF.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.cbInfiniteCutsONOFF.AutoSize = true;
            this.cbInfiniteCutsONOFF.Checked = true;
            this.cbInfiniteCutsONOFF.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbInfiniteCutsONOFF.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbInfiniteCutsONOFF.Location = new System.Drawing.Point(106, 86);
            this.cbInfiniteCutsONOFF.Name = "cbInfiniteCutsONOFF";
            this.cbInfiniteCutsONOFF.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cbInfiniteCutsONOFF.Size = new System.Drawing.Size(15, 14);
            this.cbInfiniteCutsONOFF.TabIndex = 1;
            this.cbInfiniteCutsONOFF.UseVisualStyleBackColor = true;
            this.cbInfiniteCutsONOFF.CheckedChanged += new System.EventHandler(this.cbInfiniteCutsONOFF_CheckedChanged);
            //
            // lblDeterminedCutsCounter
            //
            this.lblDeterminedCutsCounter.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDeterminedCutsCounter.AutoSize = true;
            this.lblDeterminedCutsCounter.Font = new System.Drawing.Font("Arial", 9F);
            this.lblDeterminedCutsCounter.Location = new System.Drawing.Point(127, 23);
            this.lblDeterminedCutsCounter.Name = "lblDeterminedCutsCounter";
            this.lblDeterminedCutsCounter.Size = new System.Drawing.Size(14, 15);
            this.lblDeterminedCutsCounter.TabIndex = 2;
            this.lblDeterminedCutsCounter.Text = "0";
            //
            // tbDeterminedCutsToDo
            //
            this.tbDeterminedCutsToDo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbDeterminedCutsToDo.Font = new System.Drawing.Font("Arial", 9F);
            this.tbDeterminedCutsToDo.Location = new System.Drawing.Point(181, 20);
            this.tbDeterminedCutsToDo.Name = "tbDeterminedCutsToDo";
            this.tbDeterminedCutsToDo.Size = new System.Drawing.Size(56, 21);
            this.tbDeterminedCutsToDo.TabIndex = 3;
            this.tbDeterminedCutsToDo.Text = "1";
            //
            // lblStatus
            //
            this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblStatus.AutoSize = true;
            this.lblStatus.BackColor = System.Drawing.Color.Gold;
            this.tabBottomLeft.SetColumnSpan(this.lblStatus, 2);
            this.lblStatus.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new System.Drawing.Point(3, 136);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(0, 16);
            this.lblStatus.TabIndex = 19;
            //
            // btnStopCutJob
            //
            this.btnStopCutJob.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.btnStopCutJob.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnStopCutJob.Enabled = false;
            this.btnStopCutJob.FlatAppearance.BorderSize = 0;
            this.btnStopCutJob.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStopCutJob.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnStopCutJob.Location = new System.Drawing.Point(138, 155);
            this.btnStopCutJob.Name = "btnStopCutJob";
            this.btnStopCutJob.Size = new System.Drawing.Size(135, 74);
            this.btnStopCutJob.TabIndex = 14;
            this.btnStopCutJob.UseVisualStyleBackColor = false;
            this.btnStopCutJob.Click += new System.EventHandler(this.btnStopCutJob_Click);
            //
            // btnCutTest
            //
            this.btnCutTest.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.btnCutTest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCutTest.Enabled = false;
            this.btnCutTest.FlatAppearance.BorderSize = 0;
            this.btnCutTest.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCutTest.Font = new System.Drawing.Font("Arial", 11.25F);
            this.btnCutTest.Location = new System.Drawing.Point(407, 155);
            this.btnCutTest.Name = "btnCutTest";
            this.btnCutTest.Size = new System.Drawing.Size(131, 74);
            this.btnCutTest.TabIndex = 9;
            this.btnCutTest.UseVisualStyleBackColor = false;
            this.btnCutTest.Click += new System.EventHandler(this.btnCutTest_Click);
            //
            // btnPauseResume
            //
            this.btnPauseResume.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.btnPauseResume.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPauseResume.Enabled = false;
            this.btnPauseResume.FlatAppearance.BorderSize = 0;
            this.btnPauseResume.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPauseResume.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
            this.btnPauseResume.Location = new System.Drawing.Point(279, 155);
            this.btnPauseResume.Name = "btnPauseResume";
            this.btnPauseResume.Size = new System.Drawing.Size(122, 74);
            this.btnPauseResume.TabIndex = 16;
            this.btnPauseResume.UseVisualStyleBackColor = false;
            this.btnPauseResume.Click += new System.EventHandler(this.btnPauseResume_Click);
            //
            // gbSheetAlignment
            //
            this.gbSheetAlignment.Controls.Add(this.tabSheetAlignment);
            this.gbSheetAlignment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSheetAlignment.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbSheetAlignment.Location = new System.Drawing.Point(138, 3);
            this.gbSheetAlignment.Name = "gbSheetAlignment";
            this.gbSheetAlignment.Size = new System.Drawing.Size(135, 110);
            this.gbSheetAlignment.TabIndex = 20;
            this.gbSheetAlignment.TabStop = false;
            //
            // tabSheetAlignment
            //
            this.tabSheetAlignment.ColumnCount = 2;
            this.tabSheetAlignment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70.49181F));
            this.tabSheetAlignment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 29.5082F));
            this.tabSheetAlignment.Controls.Add(this.btnLoadSheet, 0, 0);
            this.tabSheetAlignment.Controls.Add(this.btnAboutSheetAlignment, 1, 0);
            this.tabSheetAlignment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabSheetAlignment.Location = new System.Drawing.Point(3, 17);
            this.tabSheetAlignment.Name = "tabSheetAlignment";
            this.tabSheetAlignment.RowCount = 1;
            this.tabSheetAlignment.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabSheetAlignment.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tabSheetAlignment.Size = new System.Drawing.Size(129, 90);
            this.tabSheetAlignment.TabIndex = 0;
            //
            // btnLoadSheet
            //
            this.btnLoadSheet.BackColor = System.Drawing.SystemColors.ControlLight;
            this.btnLoadSheet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLoadSheet.FlatAppearance.BorderSize = 0;
            this.btnLoadSheet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLoadSheet.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLoadSheet.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnLoadSheet.Location = new System.Drawing.Point(3, 3);
            this.btnLoadSheet.Name = "btnLoadSheet";
            this.btnLoadSheet.Size = new System.Drawing.Size(84, 84);
            this.btnLoadSheet.TabIndex = 0;
            this.btnLoadSheet.UseVisualStyleBackColor = false;
            this.btnLoadSheet.EnabledChanged += new System.EventHandler(this.btnLoadSheet_EnabledChanged);
            this.btnLoadSheet.Click += new System.EventHandler(this.btnLoadSheet_Click);
            //
            // btnAboutSheetAlignment
            //
            this.btnAboutSheetAlignment.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnAboutSheetAlignment.BackColor = System.Drawing.Color.DodgerBlue;
            this.btnAboutSheetAlignment.FlatAppearance.BorderSize = 0;
            this.btnAboutSheetAlignment.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAboutSheetAlignment.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnAboutSheetAlignment.ForeColor = System.Drawing.Color.White;
            this.btnAboutSheetAlignment.Location = new System.Drawing.Point(106, 35);
            this.btnAboutSheetAlignment.Name = "btnAboutSheetAlignment";
            this.btnAboutSheetAlignment.Size = new System.Drawing.Size(20, 20);
            this.btnAboutSheetAlignment.TabIndex = 2;
            this.btnAboutSheetAlignment.Text = "?";
            this.btnAboutSheetAlignment.UseVisualStyleBackColor = false;
            this.btnAboutSheetAlignment.Click += new System.EventHandler(this.btnAboutSheetAlignment_Click);
            //
            // gbTag
            //
            this.gbTag.Controls.Add(this.tabTag);
            this.gbTag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbTag.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.gbTag.Location = new System.Drawing.Point(742, 3);
            this.gbTag.Name = "gbTag";
            this.gbTag.Size = new System.Drawing.Size(243, 232);
            this.gbTag.TabIndex = 14;
            this.gbTag.TabStop = false;
            //
            // tabTag
            //
            this.tabTag.ColumnCount = 2;
            this.tabTag.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70.66666F));
            this.tabTag.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 29.33333F));
            this.tabTag.Controls.Add(this.lblCuttingSpeed, 0, 5);
            this.tabTag.Controls.Add(this.tbCutSpeed, 1, 5);
            this.tabTag.Controls.Add(this.tbCutForce, 1, 4);
            this.tabTag.Controls.Add(this.lblCutForce, 0, 4);
            this.tabTag.Controls.Add(this.cmbTagPasses, 1, 3);
            this.tabTag.Controls.Add(this.lblTagPasses, 0, 3);
            this.tabTag.Controls.Add(this.tbTagSpaceLength, 1, 2);
            this.tabTag.Controls.Add(this.lblTagSpaceLength, 0, 2);
            this.tabTag.Controls.Add(this.tbTagCutLength, 1, 1);
            this.tabTag.Controls.Add(this.lblTagCutLength, 0, 1);
            this.tabTag.Controls.Add(this.cbTagEnableDash, 0, 0);
            this.tabTag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabTag.Location = new System.Drawing.Point(3, 18);
            this.tabTag.Name = "tabTag";
            this.tabTag.RowCount = 6;
            this.tabTag.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tabTag.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tabTag.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tabTag.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tabTag.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tabTag.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tabTag.Size = new System.Drawing.Size(237, 211);
            this.tabTag.TabIndex = 0;
            //
            // lblCuttingSpeed
            //
            this.lblCuttingSpeed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCuttingSpeed.AutoSize = true;
            this.lblCuttingSpeed.Font = new System.Drawing.Font("Arial", 9F);
            this.lblCuttingSpeed.Location = new System.Drawing.Point(3, 185);
            this.lblCuttingSpeed.Name = "lblCuttingSpeed";
            this.lblCuttingSpeed.Size = new System.Drawing.Size(0, 15);
            this.lblCuttingSpeed.TabIndex = 1;
            this.lblCuttingSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // tbCutSpeed
            //
            this.tbCutSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCutSpeed.Font = new System.Drawing.Font("Arial", 9F);
            this.tbCutSpeed.Location = new System.Drawing.Point(170, 182);
            this.tbCutSpeed.Name = "tbCutSpeed";
            this.tbCutSpeed.Size = new System.Drawing.Size(64, 21);
            this.tbCutSpeed.TabIndex = 3;
            this.tbCutSpeed.Text = "600";
            //
            // tbCutForce
            //
            this.tbCutForce.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCutForce.Font = new System.Drawing.Font("Arial", 9F);
            this.tbCutForce.Location = new System.Drawing.Point(170, 147);
            this.tbCutForce.Name = "tbCutForce";
            this.tbCutForce.Size = new System.Drawing.Size(64, 21);
            this.tbCutForce.TabIndex = 2;
            this.tbCutForce.Text = "6";
            //
            // lblCutForce
            //
            this.lblCutForce.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCutForce.AutoSize = true;
            this.lblCutForce.Font = new System.Drawing.Font("Arial", 9F);
            this.lblCutForce.Location = new System.Drawing.Point(3, 150);
            this.lblCutForce.Name = "lblCutForce";
            this.lblCutForce.Size = new System.Drawing.Size(161, 15);
            this.lblCutForce.TabIndex = 0;
            //
            // cmbTagPasses
            //
            this.cmbTagPasses.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbTagPasses.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTagPasses.Font = new System.Drawing.Font("Arial", 9F);
            this.cmbTagPasses.FormattingEnabled = true;
            this.cmbTagPasses.Items.AddRange(new object[] {
            "1",
            "2",
            "3"});
            this.cmbTagPasses.Location = new System.Drawing.Point(170, 111);
            this.cmbTagPasses.Name = "cmbTagPasses";
            this.cmbTagPasses.Size = new System.Drawing.Size(64, 23);
            this.cmbTagPasses.TabIndex = 5;
            //
            // lblTagPasses
            //
            this.lblTagPasses.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTagPasses.AutoSize = true;
            this.lblTagPasses.Font = new System.Drawing.Font("Arial", 9F);
            this.lblTagPasses.Location = new System.Drawing.Point(3, 115);
            this.lblTagPasses.Name = "lblTagPasses";
            this.lblTagPasses.Size = new System.Drawing.Size(0, 15);
            this.lblTagPasses.TabIndex = 4;
            //
            // tbTagSpaceLength
            //
            this.tbTagSpaceLength.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbTagSpaceLength.Enabled = false;
            this.tbTagSpaceLength.Font = new System.Drawing.Font("Arial", 9F);
            this.tbTagSpaceLength.Location = new System.Drawing.Point(170, 77);
            this.tbTagSpaceLength.Name = "tbTagSpaceLength";
            this.tbTagSpaceLength.Size = new System.Drawing.Size(64, 21);
            this.tbTagSpaceLength.TabIndex = 9;
            //
            // lblTagSpaceLength
            //
            this.lblTagSpaceLength.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTagSpaceLength.AutoSize = true;
            this.lblTagSpaceLength.Font = new System.Drawing.Font("Arial", 9F);
            this.lblTagSpaceLength.Location = new System.Drawing.Point(3, 80);
            this.lblTagSpaceLength.Name = "lblTagSpaceLength";
            this.lblTagSpaceLength.Size = new System.Drawing.Size(161, 15);
            this.lblTagSpaceLength.TabIndex = 8;
            //
            // tbTagCutLength
            //
            this.tbTagCutLength.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbTagCutLength.Enabled = false;
            this.tbTagCutLength.Font = new System.Drawing.Font("Arial", 9F);
            this.tbTagCutLength.Location = new System.Drawing.Point(170, 42);
            this.tbTagCutLength.Name = "tbTagCutLength";
            this.tbTagCutLength.Size = new System.Drawing.Size(64, 21);
            this.tbTagCutLength.TabIndex = 7;
            //
            // lblTagCutLength
            //
            this.lblTagCutLength.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTagCutLength.AutoSize = true;
            this.lblTagCutLength.Font = new System.Drawing.Font("Arial", 9F);
            this.lblTagCutLength.Location = new System.Drawing.Point(3, 45);
            this.lblTagCutLength.Name = "lblTagCutLength";
            this.lblTagCutLength.Size = new System.Drawing.Size(0, 15);
            this.lblTagCutLength.TabIndex = 6;
            //
            // cbTagEnableDash
            //
            this.cbTagEnableDash.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbTagEnableDash.AutoSize = true;
            this.cbTagEnableDash.Font = new System.Drawing.Font("Arial", 9F);
            this.cbTagEnableDash.Location = new System.Drawing.Point(3, 10);
            this.cbTagEnableDash.Name = "cbTagEnableDash";
            this.cbTagEnableDash.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cbTagEnableDash.Size = new System.Drawing.Size(15, 14);
            this.cbTagEnableDash.TabIndex = 10;
            this.cbTagEnableDash.UseVisualStyleBackColor = true;
            this.cbTagEnableDash.CheckedChanged += new System.EventHandler(this.cbTagEnableDash_CheckedChanged);
            //
            // ts
            //
            this.ts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmAdvanced,
            this.tsmHelp});
            this.ts.Location = new System.Drawing.Point(0, 0);
            this.ts.Name = "ts";
            this.ts.Size = new System.Drawing.Size(994, 25);
            this.ts.TabIndex = 16;
            this.ts.Text = "toolStrip1";
            //
            // tsmAdvanced
            //
            this.tsmAdvanced.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsmAdvanced.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.settingsToolStripMenuItem,
            this.reportToolStripMenuItem,
            this.languageToolStripMenuItem,
            this.tsmiInitCutter,
            this.aboutToolStripMenuItem});
            this.tsmAdvanced.Image = ((System.Drawing.Image)(resources.GetObject("tsmAdvanced.Image")));
            this.tsmAdvanced.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsmAdvanced.Name = "tsmAdvanced";
            this.tsmAdvanced.Size = new System.Drawing.Size(13, 22);
            //
            // settingsToolStripMenuItem
            //
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.settingsToolStripMenuItem.Click += new System.EventHandler(this.settingsToolStripMenuItem_Click);
            //
            // reportToolStripMenuItem
            //
            this.reportToolStripMenuItem.Name = "reportToolStripMenuItem";
            this.reportToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.reportToolStripMenuItem.Text = "Report";
            this.reportToolStripMenuItem.Click += new System.EventHandler(this.reportToolStripMenuItem_Click);
            //
            // languageToolStripMenuItem
            //
            this.languageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.englishToolStripMenuItem,
            this.italianoToolStripMenuItem,
            this.koreanToolStripMenuItem});
            this.languageToolStripMenuItem.Name = "languageToolStripMenuItem";
            this.languageToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.languageToolStripMenuItem.Text = "Language";
            this.languageToolStripMenuItem.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.languageToolStripMenuItem_DropDownItemClicked);
            //
            // englishToolStripMenuItem
            //
            this.englishToolStripMenuItem.Checked = true;
            this.englishToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            this.englishToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.englishToolStripMenuItem.Text = "English";
            //
            // italianoToolStripMenuItem
            //
            this.italianoToolStripMenuItem.Name = "italianoToolStripMenuItem";
            this.italianoToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.italianoToolStripMenuItem.Text = "Italian";
            //
            // koreanToolStripMenuItem
            //
            this.koreanToolStripMenuItem.Name = "koreanToolStripMenuItem";
            this.koreanToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
            this.koreanToolStripMenuItem.Text = "Korean";
            //
            // tsmiInitCutter
            //
            this.tsmiInitCutter.Name = "tsmiInitCutter";
            this.tsmiInitCutter.Size = new System.Drawing.Size(126, 22);
            this.tsmiInitCutter.Text = "Init cutter";
            this.tsmiInitCutter.Click += new System.EventHandler(this.tsmiInitCutter_Click);
            //
            // aboutToolStripMenuItem
            //
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            //
            // tsmHelp
            //
            this.tsmHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsmHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.userManualToolStripMenuItem,
            this.howToCutLabelsToolStripMenuItem,
            this.howToCutTagsToolStripMenuItem,
            this.howToCutBoxesWithCreasingToolToolStripMenuItem,
            this.howToCutBoxesWithoutCreasingToolToolStripMenuItem});
            this.tsmHelp.Image = ((System.Drawing.Image)(resources.GetObject("tsmHelp.Image")));
            this.tsmHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsmHelp.Name = "tsmHelp";
            this.tsmHelp.Size = new System.Drawing.Size(13, 22);
            //
            // userManualToolStripMenuItem
            //
            this.userManualToolStripMenuItem.Name = "userManualToolStripMenuItem";
            this.userManualToolStripMenuItem.Size = new System.Drawing.Size(282, 22);
            this.userManualToolStripMenuItem.Text = "User manual";
            this.userManualToolStripMenuItem.Click += new System.EventHandler(this.userManualToolStripMenuItem_Click);
            //
            // howToCutLabelsToolStripMenuItem
            //
            this.howToCutLabelsToolStripMenuItem.Name = "howToCutLabelsToolStripMenuItem";
            this.howToCutLabelsToolStripMenuItem.Size = new System.Drawing.Size(282, 22);
            this.howToCutLabelsToolStripMenuItem.Text = "How to cut labels";
            this.howToCutLabelsToolStripMenuItem.Click += new System.EventHandler(this.howToCutLabelsToolStripMenuItem_Click);
            //
            // howToCutTagsToolStripMenuItem
            //
            this.howToCutTagsToolStripMenuItem.Name = "howToCutTagsToolStripMenuItem";
            this.howToCutTagsToolStripMenuItem.Size = new System.Drawing.Size(282, 22);
            this.howToCutTagsToolStripMenuItem.Text = "How to cut tags";
            this.howToCutTagsToolStripMenuItem.Click += new System.EventHandler(this.howToCutTagsToolStripMenuItem_Click);
            //
            // howToCutBoxesWithCreasingToolToolStripMenuItem
            //
            this.howToCutBoxesWithCreasingToolToolStripMenuItem.Name = "howToCutBoxesWithCreasingToolToolStripMenuItem";
            this.howToCutBoxesWithCreasingToolToolStripMenuItem.Size = new System.Drawing.Size(282, 22);
            this.howToCutBoxesWithCreasingToolToolStripMenuItem.Text = "How to cut boxes with creasing tool";
            this.howToCutBoxesWithCreasingToolToolStripMenuItem.Click += new System.EventHandler(this.howToCutBoxesWithCreasingToolToolStripMenuItem_Click);
            //
            // howToCutBoxesWithoutCreasingToolToolStripMenuItem
            //
            this.howToCutBoxesWithoutCreasingToolToolStripMenuItem.Name = "howToCutBoxesWithoutCreasingToolToolStripMenuItem";
            this.howToCutBoxesWithoutCreasingToolToolStripMenuItem.Size = new System.Drawing.Size(282, 22);
            this.howToCutBoxesWithoutCreasingToolToolStripMenuItem.Text = "How to cut boxes without creasing tool";
            this.howToCutBoxesWithoutCreasingToolToolStripMenuItem.Click += new System.EventHandler(this.howToCutBoxesWithoutCreasingToolToolStripMenuItem_Click);
            //
            // bwProcessingCutJob
            //
            this.bwProcessingCutJob.WorkerReportsProgress = true;
            this.bwProcessingCutJob.WorkerSupportsCancellation = true;
            this.bwProcessingCutJob.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwProcessingCutJob_DoWork);
            this.bwProcessingCutJob.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwProcessingCutJob_RunWorkerCompleted);
            //
            // bwProcessingLoadSheet
            //
            this.bwProcessingLoadSheet.WorkerReportsProgress = true;
            this.bwProcessingLoadSheet.WorkerSupportsCancellation = true;
            this.bwProcessingLoadSheet.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwProcessingLoadSheet_DoWork);
            this.bwProcessingLoadSheet.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwProcessingLoadSheet_RunWorkerCompleted);
            //
            // bwCheckPlotterName
            //
            this.bwCheckPlotterName.WorkerReportsProgress = true;
            this.bwCheckPlotterName.WorkerSupportsCancellation = true;
            this.bwCheckPlotterName.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwCheckPlotterName_DoWork);
            this.bwCheckPlotterName.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwCheckPlotterName_ProgressChanged);
            this.bwCheckPlotterName.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwCheckPlotterName_RunWorkerCompleted);
            //
            // sfdJobLibrary
            //
            this.sfdJobLibrary.DefaultExt = "*.xml";
            this.sfdJobLibrary.Filter = "File .xml|*.xml";
            //
            // ofdJobLibrary
            //
            this.ofdJobLibrary.Filter = "File .xml|*.xml";
            //
            // MainForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(994, 564);
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.ts);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(1010, 603);
            this.Name = "MainForm";
            this.Text = "Gemini - Digital Finishing System";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.tabMain.ResumeLayout(false);
            this.tabTop.ResumeLayout(false);
            this.tabTop.PerformLayout();
            this.gbPreview.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbPreview)).EndInit();
            this.gbSpecialColor.ResumeLayout(false);
            this.tabSpecialColor.ResumeLayout(false);
            this.tabSpecialColor.PerformLayout();
            this.tabTopCenter.ResumeLayout(false);
            this.panelWorkingGuide.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbWorkingGuide)).EndInit();
            this.gbWorkingView.ResumeLayout(false);
            this.tabWorkingPerspective.ResumeLayout(false);
            this.tabWorkingPerspective.PerformLayout();
            this.tabModes.ResumeLayout(false);
            this.gbWorkingMode.ResumeLayout(false);
            this.tabWorkingMode.ResumeLayout(false);
            this.tabWorkingMode.PerformLayout();
            this.gbMarkMode.ResumeLayout(false);
            this.tabBottom.ResumeLayout(false);
            this.tabBottomCenter.ResumeLayout(false);
            this.gbBlackmarksSettings.ResumeLayout(false);
            this.tabBlackmarksSettings.ResumeLayout(false);
            this.tabBlackmarksSettings.PerformLayout();
            this.gbJobLibrary.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tabBottomLeft.ResumeLayout(false);
            this.tabBottomLeft.PerformLayout();
            this.tabOpens.ResumeLayout(false);
            this.gbCopyMode.ResumeLayout(false);
            this.tabCopyMode.ResumeLayout(false);
            this.tabCopyMode.PerformLayout();
            this.gbSheetAlignment.ResumeLayout(false);
            this.tabSheetAlignment.ResumeLayout(false);
            this.gbTag.ResumeLayout(false);
            this.tabTag.ResumeLayout(false);
            this.tabTag.PerformLayout();
            this.ts.ResumeLayout(false);
            this.ts.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
