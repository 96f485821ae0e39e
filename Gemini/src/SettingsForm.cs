/*
 * Presents a fixed-size dialog for editing cutting settings and keeps a snapshot so that leaving
 * without saving rolls the values back. When the form is shown it clears save_settings, calls
 * MostraValori, then copies the public value fields and the state of the checkboxes, combo boxes
 * and numeric box into the matching old_ fields. The Save button sets save_settings and closes
 * only when ControlloValoriSettings returns false. Cancel, the title-bar close and any other close
 * leave it false. FormClosing then either calls LeggiValori or writes every old_ snapshot back, so
 * the snapshot must be taken in Shown before any close can happen.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace Gemini
{
    public partial class SettingsForm : Form
    {
        private System.Windows.Forms.Label lblDeltaX;
        public System.Windows.Forms.TextBox tbDeltaX;
        private System.Windows.Forms.Label lblDeltaY;
        public System.Windows.Forms.TextBox tbDeltaY;
        public System.Windows.Forms.Button btnSettingsSave;
        public System.Windows.Forms.Button btnSettingsCanc;
        public System.Windows.Forms.GroupBox gbDistortionFixer;
        public System.Windows.Forms.TextBox tbDistortionFoundX;
        public System.Windows.Forms.TextBox tbDistortionFoundY;
        public System.Windows.Forms.Label lblDistortionFoundY;
        public System.Windows.Forms.Label lblDistortionFoundX;
        public System.Windows.Forms.CheckBox cbEnableDistortionFixer;
        public System.Windows.Forms.TextBox tbBlackmarkConst;
        public System.Windows.Forms.Label lblBlackmarkConst;
        public System.Windows.Forms.Label lblCurveApprox;
        public System.Windows.Forms.ComboBox cmbCurveApprox;
        public System.Windows.Forms.GroupBox gbOvercut;
        public System.Windows.Forms.TextBox tbOvercutEnd;
        public System.Windows.Forms.TextBox tbOvercutStart;
        public System.Windows.Forms.Label lblOvercutStart;
        public System.Windows.Forms.Label lblOvercutEnd;
        public System.Windows.Forms.CheckBox cbEnableOvercut;
        public System.Windows.Forms.Button btnResetSettings;
        public System.Windows.Forms.Button btnCheckBlackmarkConst;
        public System.Windows.Forms.Label lblCutRotation;
        public System.Windows.Forms.TextBox tbCutRotation;
        public System.Windows.Forms.Button btnRotOrario;
        public System.Windows.Forms.Button btnRotAntiorario;
        public System.Windows.Forms.Label lblToolUpSpeed;
        public System.Windows.Forms.TextBox tbToolUpSpeed;
        public System.Windows.Forms.TextBox tbBlackmarkConstY;
        public System.Windows.Forms.Label lblBlackmarkConstX;
        public System.Windows.Forms.Label lblBlackmarkConstY;
        public System.Windows.Forms.CheckBox cbExtendedArea;
        public System.Windows.Forms.CheckBox cbInternalMarks;
        public System.Windows.Forms.CheckBox cbDatamatrix;
        public System.Windows.Forms.Button btnDmtxFolder;
        public System.Windows.Forms.Button btnCheckCam;
        public System.Windows.Forms.GroupBox gbDatamatrix;
        public System.Windows.Forms.Label lblSheetAdvancementConst;
        public System.Windows.Forms.TextBox tbSheetAdvancementConst;
        public System.Windows.Forms.Button btnSaveNewDefaultSet;
        public System.Windows.Forms.CheckBox cbReverseCutOrder;
        public System.Windows.Forms.CheckBox cbVerticalStartPoint;
        public System.Windows.Forms.Label lblFeederAdvancement;
        public System.Windows.Forms.ComboBox cmbFeederAdvancement;
        /// <summary>
        /// Holds the feeder advancement input on two tab pages: the combo box on the first and the
        /// numeric box on the second. A one-pixel tab item height with flat buttons keeps the
        /// headers out of sight, so the selected page alone decides which input the user sees.
        /// </summary>
        public System.Windows.Forms.TabControl tcFeederAdvancement;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        /// <summary>
        /// Accepts whole values from 1 to 127 and starts at 10.
        /// </summary>
        public System.Windows.Forms.NumericUpDown nudFeederAdvancement;
        /// <summary>
        /// Dispose disposes this container only when it is not null.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Set to true only by a Save click that passes validation, and read by FormClosing to
        /// choose between reading the edits and rolling back. Shown resets it each time, so a form
        /// reused after a save starts out as a cancel.
        /// </summary>
        public bool save_settings = false;

        /// <summary>
        /// Working values edited through the dialog. A close without a save overwrites them with
        /// their old_ copies.
        /// </summary>
        public int DeltaX_int = 0;
        public int DeltaY_int = 0;
        public double blackmark_const  = 0.0;
        public double blackmark_const_Y = 0.0;

        public double distortion_found_X = 0.0;
        public double distortion_found_Y = 0.0;

        public double overcut_start_length = 0.0;
        public double overcut_end_length = 0.0;

        public double cutting_rotation = 0.0;

        public int tool_up_speed = 0;

        public double dmtx_sheet_advm_const = 0.0;



        /// <summary>
        /// Snapshot taken in SettingsForm_Shown and written back by FormClosing when the dialog
        /// closes without a save.
        /// </summary>
        public int old_DeltaX = 0;
        public int old_DeltaY = 0;

        public double old_blackmark_const = 0.0;
        public double old_blackmark_const_Y = 0.0;

        /// <summary>
        /// Checkbox states are kept directly because no value field mirrors them.
        /// </summary>
        public bool old_checked_cbEnableDistortionFixer = false;
        public double old_distortion_found_X = 0.0;
        public double old_distortion_found_Y = 0.0;

        /// <summary>
        /// Holds -1 if the combo had no selection when shown; writing -1 back clears the selection.
        /// </summary>
        public int old_curve_approx_index = 0;

        public bool old_checked_cbEnableOvercut = false;
        public double old_overcut_start_length = 0.0;
        public double old_overcut_end_length = 0.0;

        public double old_cutting_rotation = 0.0;

        public bool old_extended_area_enable = false;
        public bool old_internal_marks_enable = false;

        public int old_tool_up_speed = 0;

        public bool old_checked_cbDatamatrix = false;
        public double old_dmtx_sheet_advm_const = 0.0;

        public bool old_checked_cbReverseCutOrder = false;
        public bool old_checked_cbVerticalStartPoint = false;

        /// <summary>
        /// These defaults only matter before the first Shown; 10 equals the numeric box's initial
        /// designer value.
        /// </summary>
        public int old_feeder_advancement_index = 1; 
        public int old_feeder_advancement_value = 10; 


        public string SettingsError_String = " ";
        public string MsgDeltaXDecimal_String = " ";
        public string MsgDeltaYDecimal_String = " ";
        public string MsgBlackmarkConstDouble_String = " ";

        public string MsgDistortionXDecimal_String = " ";
        public string MsgDistortionYDecimal_String = " ";

        public string MsgOvercutStartDecimal_String = " ";
        public string MsgOvercutStartRange_String = " ";
        public string MsgOvercutEndDecimal_String = " ";
        public string MsgOvercutEndRange_String = " ";

        public string MsgCutRotDecimal_String = " ";

        /// <summary>
        /// Only builds the controls; values are loaded and snapshotted later, in Shown.
        /// </summary>
        public SettingsForm()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out every control, wires the Save, Cancel, checkbox, rotation-button,
        /// Shown and FormClosing handlers, and loads the button images and icon from the form's
        /// resources. The distortion, overcut and datamatrix inputs start disabled; the two
        /// checkbox handlers re-enable the distortion and overcut boxes.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsForm));
            this.lblDeltaX = new System.Windows.Forms.Label();
            this.tbDeltaX = new System.Windows.Forms.TextBox();
            this.lblDeltaY = new System.Windows.Forms.Label();
            this.tbDeltaY = new System.Windows.Forms.TextBox();
            this.btnSettingsSave = new System.Windows.Forms.Button();
            this.btnSettingsCanc = new System.Windows.Forms.Button();
            this.btnCheckBlackmarkConst = new System.Windows.Forms.Button();
            this.tbBlackmarkConst = new System.Windows.Forms.TextBox();
            this.lblBlackmarkConst = new System.Windows.Forms.Label();
            this.gbDistortionFixer = new System.Windows.Forms.GroupBox();
            this.cbEnableDistortionFixer = new System.Windows.Forms.CheckBox();
            this.tbDistortionFoundX = new System.Windows.Forms.TextBox();
            this.tbDistortionFoundY = new System.Windows.Forms.TextBox();
            this.lblDistortionFoundY = new System.Windows.Forms.Label();
            this.lblDistortionFoundX = new System.Windows.Forms.Label();
            this.lblCurveApprox = new System.Windows.Forms.Label();
            this.cmbCurveApprox = new System.Windows.Forms.ComboBox();
            this.gbOvercut = new System.Windows.Forms.GroupBox();
            this.tbOvercutEnd = new System.Windows.Forms.TextBox();
            this.tbOvercutStart = new System.Windows.Forms.TextBox();
            this.lblOvercutStart = new System.Windows.Forms.Label();
            this.lblOvercutEnd = new System.Windows.Forms.Label();
            this.cbEnableOvercut = new System.Windows.Forms.CheckBox();
            this.btnResetSettings = new System.Windows.Forms.Button();
            this.lblCutRotation = new System.Windows.Forms.Label();
            this.tbCutRotation = new System.Windows.Forms.TextBox();
            this.btnRotOrario = new System.Windows.Forms.Button();
            this.btnRotAntiorario = new System.Windows.Forms.Button();
            this.lblToolUpSpeed = new System.Windows.Forms.Label();
            this.tbToolUpSpeed = new System.Windows.Forms.TextBox();
            this.tbBlackmarkConstY = new System.Windows.Forms.TextBox();
            this.lblBlackmarkConstX = new System.Windows.Forms.Label();
            this.lblBlackmarkConstY = new System.Windows.Forms.Label();
            this.cbExtendedArea = new System.Windows.Forms.CheckBox();
            this.cbInternalMarks = new System.Windows.Forms.CheckBox();
            this.cbDatamatrix = new System.Windows.Forms.CheckBox();
            this.btnDmtxFolder = new System.Windows.Forms.Button();
            this.btnCheckCam = new System.Windows.Forms.Button();
            this.gbDatamatrix = new System.Windows.Forms.GroupBox();
            this.tbSheetAdvancementConst = new System.Windows.Forms.TextBox();
            this.lblSheetAdvancementConst = new System.Windows.Forms.Label();
            this.btnSaveNewDefaultSet = new System.Windows.Forms.Button();
            this.cbReverseCutOrder = new System.Windows.Forms.CheckBox();
            this.cbVerticalStartPoint = new System.Windows.Forms.CheckBox();
            this.lblFeederAdvancement = new System.Windows.Forms.Label();
            this.cmbFeederAdvancement = new System.Windows.Forms.ComboBox();
            this.tcFeederAdvancement = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.nudFeederAdvancement = new System.Windows.Forms.NumericUpDown();
            this.gbDistortionFixer.SuspendLayout();
            this.gbOvercut.SuspendLayout();
            this.gbDatamatrix.SuspendLayout();
            this.tcFeederAdvancement.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudFeederAdvancement)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDeltaX
            // 
            this.lblDeltaX.AutoSize = true;
            this.lblDeltaX.Location = new System.Drawing.Point(4, 55);
            this.lblDeltaX.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDeltaX.Name = "lblDeltaX";
            this.lblDeltaX.Size = new System.Drawing.Size(94, 17);
            this.lblDeltaX.TabIndex = 0;
            this.lblDeltaX.Text = "Delta X (mm):";
            // 
            // tbDeltaX
            // 
            this.tbDeltaX.Location = new System.Drawing.Point(101, 52);
            this.tbDeltaX.Margin = new System.Windows.Forms.Padding(4);
            this.tbDeltaX.Name = "tbDeltaX";
            this.tbDeltaX.Size = new System.Drawing.Size(132, 22);
            this.tbDeltaX.TabIndex = 1;
            // 
            // lblDeltaY
            // 
            this.lblDeltaY.AutoSize = true;
            this.lblDeltaY.Location = new System.Drawing.Point(4, 21);
            this.lblDeltaY.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDeltaY.Name = "lblDeltaY";
            this.lblDeltaY.Size = new System.Drawing.Size(94, 17);
            this.lblDeltaY.TabIndex = 2;
            this.lblDeltaY.Text = "Delta Y (mm):";
            // 
            // tbDeltaY
            // 
            this.tbDeltaY.Location = new System.Drawing.Point(101, 17);
            this.tbDeltaY.Margin = new System.Windows.Forms.Padding(4);
            this.tbDeltaY.Name = "tbDeltaY";
            this.tbDeltaY.Size = new System.Drawing.Size(132, 22);
            this.tbDeltaY.TabIndex = 3;
            // 
            // btnSettingsSave
            // 
            this.btnSettingsSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSettingsSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSettingsSave.Location = new System.Drawing.Point(8, 545);
            this.btnSettingsSave.Margin = new System.Windows.Forms.Padding(4);
            this.btnSettingsSave.Name = "btnSettingsSave";
            this.btnSettingsSave.Size = new System.Drawing.Size(100, 47);
            this.btnSettingsSave.TabIndex = 4;
            this.btnSettingsSave.Text = "Save";
            this.btnSettingsSave.UseVisualStyleBackColor = true;
            this.btnSettingsSave.Click += new System.EventHandler(this.btnSettingsSave_Click);
            // 
            // btnSettingsCanc
            // 
            this.btnSettingsCanc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSettingsCanc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSettingsCanc.Location = new System.Drawing.Point(116, 545);
            this.btnSettingsCanc.Margin = new System.Windows.Forms.Padding(4);
            this.btnSettingsCanc.Name = "btnSettingsCanc";
            this.btnSettingsCanc.Size = new System.Drawing.Size(100, 47);
            this.btnSettingsCanc.TabIndex = 5;
            this.btnSettingsCanc.Text = "Cancel";
            this.btnSettingsCanc.UseVisualStyleBackColor = true;
            this.btnSettingsCanc.Click += new System.EventHandler(this.btnSettingsCanc_Click);
            // 
            // btnCheckBlackmarkConst
            // 
            this.btnCheckBlackmarkConst.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnCheckBlackmarkConst.Location = new System.Drawing.Point(296, 111);
            this.btnCheckBlackmarkConst.Margin = new System.Windows.Forms.Padding(4);
            this.btnCheckBlackmarkConst.Name = "btnCheckBlackmarkConst";
            this.btnCheckBlackmarkConst.Size = new System.Drawing.Size(69, 58);
            this.btnCheckBlackmarkConst.TabIndex = 16;
            this.btnCheckBlackmarkConst.Text = "Check";
            this.btnCheckBlackmarkConst.UseVisualStyleBackColor = true;
            // 
            // tbBlackmarkConst
            // 
            this.tbBlackmarkConst.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbBlackmarkConst.Location = new System.Drawing.Point(212, 111);
            this.tbBlackmarkConst.Margin = new System.Windows.Forms.Padding(4);
            this.tbBlackmarkConst.Name = "tbBlackmarkConst";
            this.tbBlackmarkConst.Size = new System.Drawing.Size(61, 23);
            this.tbBlackmarkConst.TabIndex = 15;
            // 
            // lblBlackmarkConst
            // 
            this.lblBlackmarkConst.AutoSize = true;
            this.lblBlackmarkConst.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblBlackmarkConst.Location = new System.Drawing.Point(7, 134);
            this.lblBlackmarkConst.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBlackmarkConst.Name = "lblBlackmarkConst";
            this.lblBlackmarkConst.Size = new System.Drawing.Size(0, 16);
            this.lblBlackmarkConst.TabIndex = 14;
            // 
            // gbDistortionFixer
            // 
            this.gbDistortionFixer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.gbDistortionFixer.Controls.Add(this.cbEnableDistortionFixer);
            this.gbDistortionFixer.Controls.Add(this.tbDistortionFoundX);
            this.gbDistortionFixer.Controls.Add(this.tbDistortionFoundY);
            this.gbDistortionFixer.Controls.Add(this.lblDistortionFoundY);
            this.gbDistortionFixer.Controls.Add(this.lblDistortionFoundX);
            this.gbDistortionFixer.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbDistortionFixer.Location = new System.Drawing.Point(436, 7);
            this.gbDistortionFixer.Margin = new System.Windows.Forms.Padding(4);
            this.gbDistortionFixer.Name = "gbDistortionFixer";
            this.gbDistortionFixer.Padding = new System.Windows.Forms.Padding(4);
            this.gbDistortionFixer.Size = new System.Drawing.Size(311, 139);
            this.gbDistortionFixer.TabIndex = 7;
            this.gbDistortionFixer.TabStop = false;
            // 
            // cbEnableDistortionFixer
            // 
            this.cbEnableDistortionFixer.AutoSize = true;
            this.cbEnableDistortionFixer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbEnableDistortionFixer.Location = new System.Drawing.Point(11, 25);
            this.cbEnableDistortionFixer.Margin = new System.Windows.Forms.Padding(4);
            this.cbEnableDistortionFixer.Name = "cbEnableDistortionFixer";
            this.cbEnableDistortionFixer.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cbEnableDistortionFixer.Size = new System.Drawing.Size(18, 17);
            this.cbEnableDistortionFixer.TabIndex = 4;
            this.cbEnableDistortionFixer.UseVisualStyleBackColor = true;
            this.cbEnableDistortionFixer.CheckedChanged += new System.EventHandler(this.cbEnableDistortionFixer_CheckedChanged);
            // 
            // tbDistortionFoundX
            // 
            this.tbDistortionFoundX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbDistortionFoundX.Enabled = false;
            this.tbDistortionFoundX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbDistortionFoundX.Location = new System.Drawing.Point(228, 100);
            this.tbDistortionFoundX.Margin = new System.Windows.Forms.Padding(4);
            this.tbDistortionFoundX.Name = "tbDistortionFoundX";
            this.tbDistortionFoundX.Size = new System.Drawing.Size(73, 23);
            this.tbDistortionFoundX.TabIndex = 3;
            // 
            // tbDistortionFoundY
            // 
            this.tbDistortionFoundY.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbDistortionFoundY.Enabled = false;
            this.tbDistortionFoundY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbDistortionFoundY.Location = new System.Drawing.Point(228, 53);
            this.tbDistortionFoundY.Margin = new System.Windows.Forms.Padding(4);
            this.tbDistortionFoundY.Name = "tbDistortionFoundY";
            this.tbDistortionFoundY.Size = new System.Drawing.Size(73, 23);
            this.tbDistortionFoundY.TabIndex = 2;
            // 
            // lblDistortionFoundY
            // 
            this.lblDistortionFoundY.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDistortionFoundY.AutoSize = true;
            this.lblDistortionFoundY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDistortionFoundY.Location = new System.Drawing.Point(7, 57);
            this.lblDistortionFoundY.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDistortionFoundY.Name = "lblDistortionFoundY";
            this.lblDistortionFoundY.Size = new System.Drawing.Size(0, 17);
            this.lblDistortionFoundY.TabIndex = 1;
            // 
            // lblDistortionFoundX
            // 
            this.lblDistortionFoundX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDistortionFoundX.AutoSize = true;
            this.lblDistortionFoundX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDistortionFoundX.Location = new System.Drawing.Point(7, 103);
            this.lblDistortionFoundX.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblDistortionFoundX.Name = "lblDistortionFoundX";
            this.lblDistortionFoundX.Size = new System.Drawing.Size(0, 17);
            this.lblDistortionFoundX.TabIndex = 0;
            // 
            // lblCurveApprox
            // 
            this.lblCurveApprox.AutoSize = true;
            this.lblCurveApprox.Location = new System.Drawing.Point(7, 213);
            this.lblCurveApprox.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCurveApprox.Name = "lblCurveApprox";
            this.lblCurveApprox.Size = new System.Drawing.Size(0, 17);
            this.lblCurveApprox.TabIndex = 17;
            // 
            // cmbCurveApprox
            // 
            this.cmbCurveApprox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCurveApprox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbCurveApprox.FormattingEnabled = true;
            this.cmbCurveApprox.Items.AddRange(new object[] {
            "Minimum",
            "Low",
            "Normal",
            "High"});
            this.cmbCurveApprox.Location = new System.Drawing.Point(212, 208);
            this.cmbCurveApprox.Margin = new System.Windows.Forms.Padding(4);
            this.cmbCurveApprox.Name = "cmbCurveApprox";
            this.cmbCurveApprox.Size = new System.Drawing.Size(101, 25);
            this.cmbCurveApprox.TabIndex = 18;
            // 
            // gbOvercut
            // 
            this.gbOvercut.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.gbOvercut.Controls.Add(this.tbOvercutEnd);
            this.gbOvercut.Controls.Add(this.tbOvercutStart);
            this.gbOvercut.Controls.Add(this.lblOvercutStart);
            this.gbOvercut.Controls.Add(this.lblOvercutEnd);
            this.gbOvercut.Controls.Add(this.cbEnableOvercut);
            this.gbOvercut.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.gbOvercut.Location = new System.Drawing.Point(436, 167);
            this.gbOvercut.Margin = new System.Windows.Forms.Padding(4);
            this.gbOvercut.Name = "gbOvercut";
            this.gbOvercut.Padding = new System.Windows.Forms.Padding(4);
            this.gbOvercut.Size = new System.Drawing.Size(311, 137);
            this.gbOvercut.TabIndex = 19;
            this.gbOvercut.TabStop = false;
            // 
            // tbOvercutEnd
            // 
            this.tbOvercutEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbOvercutEnd.Enabled = false;
            this.tbOvercutEnd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbOvercutEnd.Location = new System.Drawing.Point(228, 101);
            this.tbOvercutEnd.Margin = new System.Windows.Forms.Padding(4);
            this.tbOvercutEnd.Name = "tbOvercutEnd";
            this.tbOvercutEnd.Size = new System.Drawing.Size(73, 23);
            this.tbOvercutEnd.TabIndex = 7;
            // 
            // tbOvercutStart
            // 
            this.tbOvercutStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbOvercutStart.Enabled = false;
            this.tbOvercutStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbOvercutStart.Location = new System.Drawing.Point(228, 53);
            this.tbOvercutStart.Margin = new System.Windows.Forms.Padding(4);
            this.tbOvercutStart.Name = "tbOvercutStart";
            this.tbOvercutStart.Size = new System.Drawing.Size(73, 23);
            this.tbOvercutStart.TabIndex = 6;
            // 
            // lblOvercutStart
            // 
            this.lblOvercutStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblOvercutStart.AutoSize = true;
            this.lblOvercutStart.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOvercutStart.Location = new System.Drawing.Point(7, 57);
            this.lblOvercutStart.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOvercutStart.Name = "lblOvercutStart";
            this.lblOvercutStart.Size = new System.Drawing.Size(0, 17);
            this.lblOvercutStart.TabIndex = 5;
            // 
            // lblOvercutEnd
            // 
            this.lblOvercutEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblOvercutEnd.AutoSize = true;
            this.lblOvercutEnd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOvercutEnd.Location = new System.Drawing.Point(7, 103);
            this.lblOvercutEnd.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOvercutEnd.Name = "lblOvercutEnd";
            this.lblOvercutEnd.Size = new System.Drawing.Size(0, 17);
            this.lblOvercutEnd.TabIndex = 4;
            // 
            // cbEnableOvercut
            // 
            this.cbEnableOvercut.AutoSize = true;
            this.cbEnableOvercut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbEnableOvercut.Location = new System.Drawing.Point(7, 22);
            this.cbEnableOvercut.Margin = new System.Windows.Forms.Padding(4);
            this.cbEnableOvercut.Name = "cbEnableOvercut";
            this.cbEnableOvercut.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cbEnableOvercut.Size = new System.Drawing.Size(18, 17);
            this.cbEnableOvercut.TabIndex = 0;
            this.cbEnableOvercut.UseVisualStyleBackColor = true;
            this.cbEnableOvercut.CheckedChanged += new System.EventHandler(this.cbEnableOvercut_CheckedChanged);
            // 
            // btnResetSettings
            // 
            this.btnResetSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnResetSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnResetSettings.Location = new System.Drawing.Point(664, 545);
            this.btnResetSettings.Margin = new System.Windows.Forms.Padding(4);
            this.btnResetSettings.Name = "btnResetSettings";
            this.btnResetSettings.Size = new System.Drawing.Size(83, 47);
            this.btnResetSettings.TabIndex = 21;
            this.btnResetSettings.Text = "Reset";
            this.btnResetSettings.UseVisualStyleBackColor = true;
            // 
            // lblCutRotation
            // 
            this.lblCutRotation.AutoSize = true;
            this.lblCutRotation.Location = new System.Drawing.Point(4, 272);
            this.lblCutRotation.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCutRotation.Name = "lblCutRotation";
            this.lblCutRotation.Size = new System.Drawing.Size(0, 17);
            this.lblCutRotation.TabIndex = 22;
            // 
            // tbCutRotation
            // 
            this.tbCutRotation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbCutRotation.Location = new System.Drawing.Point(213, 268);
            this.tbCutRotation.Margin = new System.Windows.Forms.Padding(4);
            this.tbCutRotation.Name = "tbCutRotation";
            this.tbCutRotation.Size = new System.Drawing.Size(73, 23);
            this.tbCutRotation.TabIndex = 23;
            // 
            // btnRotOrario
            // 
            this.btnRotOrario.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRotOrario.BackgroundImage")));
            this.btnRotOrario.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRotOrario.Location = new System.Drawing.Point(360, 255);
            this.btnRotOrario.Margin = new System.Windows.Forms.Padding(4);
            this.btnRotOrario.Name = "btnRotOrario";
            this.btnRotOrario.Size = new System.Drawing.Size(53, 49);
            this.btnRotOrario.TabIndex = 24;
            this.btnRotOrario.UseVisualStyleBackColor = true;
            this.btnRotOrario.Click += new System.EventHandler(this.btnRotOrario_Click);
            // 
            // btnRotAntiorario
            // 
            this.btnRotAntiorario.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRotAntiorario.BackgroundImage")));
            this.btnRotAntiorario.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRotAntiorario.Location = new System.Drawing.Point(299, 255);
            this.btnRotAntiorario.Margin = new System.Windows.Forms.Padding(4);
            this.btnRotAntiorario.Name = "btnRotAntiorario";
            this.btnRotAntiorario.Size = new System.Drawing.Size(53, 49);
            this.btnRotAntiorario.TabIndex = 25;
            this.btnRotAntiorario.UseVisualStyleBackColor = true;
            this.btnRotAntiorario.Click += new System.EventHandler(this.btnRotAntiorario_Click);
            // 
            // lblToolUpSpeed
            // 
            this.lblToolUpSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblToolUpSpeed.AutoSize = true;
            this.lblToolUpSpeed.Location = new System.Drawing.Point(5, 368);
            this.lblToolUpSpeed.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblToolUpSpeed.Name = "lblToolUpSpeed";
            this.lblToolUpSpeed.Size = new System.Drawing.Size(150, 17);
            this.lblToolUpSpeed.TabIndex = 27;
            this.lblToolUpSpeed.Text = "Tool up speed (mm/s):";
            // 
            // tbToolUpSpeed
            // 
            this.tbToolUpSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbToolUpSpeed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbToolUpSpeed.Location = new System.Drawing.Point(212, 364);
            this.tbToolUpSpeed.Margin = new System.Windows.Forms.Padding(4);
            this.tbToolUpSpeed.Name = "tbToolUpSpeed";
            this.tbToolUpSpeed.Size = new System.Drawing.Size(73, 23);
            this.tbToolUpSpeed.TabIndex = 28;
            // 
            // tbBlackmarkConstY
            // 
            this.tbBlackmarkConstY.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbBlackmarkConstY.Location = new System.Drawing.Point(212, 144);
            this.tbBlackmarkConstY.Margin = new System.Windows.Forms.Padding(4);
            this.tbBlackmarkConstY.Name = "tbBlackmarkConstY";
            this.tbBlackmarkConstY.Size = new System.Drawing.Size(61, 23);
            this.tbBlackmarkConstY.TabIndex = 30;
            // 
            // lblBlackmarkConstX
            // 
            this.lblBlackmarkConstX.AutoSize = true;
            this.lblBlackmarkConstX.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblBlackmarkConstX.Location = new System.Drawing.Point(185, 114);
            this.lblBlackmarkConstX.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBlackmarkConstX.Name = "lblBlackmarkConstX";
            this.lblBlackmarkConstX.Size = new System.Drawing.Size(16, 16);
            this.lblBlackmarkConstX.TabIndex = 29;
            this.lblBlackmarkConstX.Text = "X";
            // 
            // lblBlackmarkConstY
            // 
            this.lblBlackmarkConstY.AutoSize = true;
            this.lblBlackmarkConstY.Font = new System.Drawing.Font("Arial", 8.25F);
            this.lblBlackmarkConstY.Location = new System.Drawing.Point(185, 148);
            this.lblBlackmarkConstY.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBlackmarkConstY.Name = "lblBlackmarkConstY";
            this.lblBlackmarkConstY.Size = new System.Drawing.Size(17, 16);
            this.lblBlackmarkConstY.TabIndex = 31;
            this.lblBlackmarkConstY.Text = "Y";
            // 
            // cbExtendedArea
            // 
            this.cbExtendedArea.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbExtendedArea.AutoSize = true;
            this.cbExtendedArea.Location = new System.Drawing.Point(9, 481);
            this.cbExtendedArea.Margin = new System.Windows.Forms.Padding(4);
            this.cbExtendedArea.Name = "cbExtendedArea";
            this.cbExtendedArea.Size = new System.Drawing.Size(122, 21);
            this.cbExtendedArea.TabIndex = 26;
            this.cbExtendedArea.Text = "Extended area";
            this.cbExtendedArea.UseVisualStyleBackColor = true;
            // 
            // cbInternalMarks
            // 
            this.cbInternalMarks.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbInternalMarks.AutoSize = true;
            this.cbInternalMarks.Location = new System.Drawing.Point(9, 513);
            this.cbInternalMarks.Margin = new System.Windows.Forms.Padding(4);
            this.cbInternalMarks.Name = "cbInternalMarks";
            this.cbInternalMarks.Size = new System.Drawing.Size(119, 21);
            this.cbInternalMarks.TabIndex = 32;
            this.cbInternalMarks.Text = "Internal marks";
            this.cbInternalMarks.UseVisualStyleBackColor = true;
            // 
            // cbDatamatrix
            // 
            this.cbDatamatrix.AutoSize = true;
            this.cbDatamatrix.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbDatamatrix.Location = new System.Drawing.Point(11, 32);
            this.cbDatamatrix.Margin = new System.Windows.Forms.Padding(4);
            this.cbDatamatrix.Name = "cbDatamatrix";
            this.cbDatamatrix.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cbDatamatrix.Size = new System.Drawing.Size(74, 21);
            this.cbDatamatrix.TabIndex = 33;
            this.cbDatamatrix.Text = "Enable";
            this.cbDatamatrix.UseVisualStyleBackColor = true;
            // 
            // btnDmtxFolder
            // 
            this.btnDmtxFolder.Enabled = false;
            this.btnDmtxFolder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnDmtxFolder.Location = new System.Drawing.Point(228, 16);
            this.btnDmtxFolder.Margin = new System.Windows.Forms.Padding(4);
            this.btnDmtxFolder.Name = "btnDmtxFolder";
            this.btnDmtxFolder.Size = new System.Drawing.Size(75, 50);
            this.btnDmtxFolder.TabIndex = 34;
            this.btnDmtxFolder.Text = "Show folder";
            this.btnDmtxFolder.UseVisualStyleBackColor = true;
            // 
            // btnCheckCam
            // 
            this.btnCheckCam.Enabled = false;
            this.btnCheckCam.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnCheckCam.Location = new System.Drawing.Point(24, 132);
            this.btnCheckCam.Margin = new System.Windows.Forms.Padding(4);
            this.btnCheckCam.Name = "btnCheckCam";
            this.btnCheckCam.Size = new System.Drawing.Size(265, 28);
            this.btnCheckCam.TabIndex = 35;
            this.btnCheckCam.Text = "Check";
            this.btnCheckCam.UseVisualStyleBackColor = true;
            // 
            // gbDatamatrix
            // 
            this.gbDatamatrix.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.gbDatamatrix.Controls.Add(this.tbSheetAdvancementConst);
            this.gbDatamatrix.Controls.Add(this.lblSheetAdvancementConst);
            this.gbDatamatrix.Controls.Add(this.cbDatamatrix);
            this.gbDatamatrix.Controls.Add(this.btnDmtxFolder);
            this.gbDatamatrix.Controls.Add(this.btnCheckCam);
            this.gbDatamatrix.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.gbDatamatrix.Location = new System.Drawing.Point(436, 361);
            this.gbDatamatrix.Margin = new System.Windows.Forms.Padding(4);
            this.gbDatamatrix.Name = "gbDatamatrix";
            this.gbDatamatrix.Padding = new System.Windows.Forms.Padding(4);
            this.gbDatamatrix.Size = new System.Drawing.Size(311, 174);
            this.gbDatamatrix.TabIndex = 36;
            this.gbDatamatrix.TabStop = false;
            this.gbDatamatrix.Text = "QR/Datamatrix";
            // 
            // tbSheetAdvancementConst
            // 
            this.tbSheetAdvancementConst.Enabled = false;
            this.tbSheetAdvancementConst.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbSheetAdvancementConst.Location = new System.Drawing.Point(228, 84);
            this.tbSheetAdvancementConst.Margin = new System.Windows.Forms.Padding(4);
            this.tbSheetAdvancementConst.Name = "tbSheetAdvancementConst";
            this.tbSheetAdvancementConst.Size = new System.Drawing.Size(73, 23);
            this.tbSheetAdvancementConst.TabIndex = 37;
            // 
            // lblSheetAdvancementConst
            // 
            this.lblSheetAdvancementConst.AutoSize = true;
            this.lblSheetAdvancementConst.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblSheetAdvancementConst.Location = new System.Drawing.Point(12, 76);
            this.lblSheetAdvancementConst.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSheetAdvancementConst.Name = "lblSheetAdvancementConst";
            this.lblSheetAdvancementConst.Size = new System.Drawing.Size(138, 34);
            this.lblSheetAdvancementConst.TabIndex = 36;
            this.lblSheetAdvancementConst.Text = "Sheet advancement \r\nconstant (mm):";
            // 
            // btnSaveNewDefaultSet
            // 
            this.btnSaveNewDefaultSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveNewDefaultSet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSaveNewDefaultSet.Location = new System.Drawing.Point(436, 545);
            this.btnSaveNewDefaultSet.Margin = new System.Windows.Forms.Padding(4);
            this.btnSaveNewDefaultSet.Name = "btnSaveNewDefaultSet";
            this.btnSaveNewDefaultSet.Size = new System.Drawing.Size(220, 47);
            this.btnSaveNewDefaultSet.TabIndex = 37;
            this.btnSaveNewDefaultSet.Text = "SAVE NEW DEFAULT SET";
            this.btnSaveNewDefaultSet.UseVisualStyleBackColor = true;
            // 
            // cbReverseCutOrder
            // 
            this.cbReverseCutOrder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbReverseCutOrder.AutoSize = true;
            this.cbReverseCutOrder.Location = new System.Drawing.Point(9, 448);
            this.cbReverseCutOrder.Margin = new System.Windows.Forms.Padding(4);
            this.cbReverseCutOrder.Name = "cbReverseCutOrder";
            this.cbReverseCutOrder.Size = new System.Drawing.Size(246, 21);
            this.cbReverseCutOrder.TabIndex = 38;
            this.cbReverseCutOrder.Text = "Start job from the end of the sheet";
            this.cbReverseCutOrder.UseVisualStyleBackColor = true;
            // 
            // cbVerticalStartPoint
            // 
            this.cbVerticalStartPoint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbVerticalStartPoint.AutoSize = true;
            this.cbVerticalStartPoint.Location = new System.Drawing.Point(9, 414);
            this.cbVerticalStartPoint.Margin = new System.Windows.Forms.Padding(4);
            this.cbVerticalStartPoint.Name = "cbVerticalStartPoint";
            this.cbVerticalStartPoint.Size = new System.Drawing.Size(144, 21);
            this.cbVerticalStartPoint.TabIndex = 39;
            this.cbVerticalStartPoint.Text = "Vertical start point";
            this.cbVerticalStartPoint.UseVisualStyleBackColor = true;
            // 
            // lblFeederAdvancement
            // 
            this.lblFeederAdvancement.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblFeederAdvancement.AutoSize = true;
            this.lblFeederAdvancement.Location = new System.Drawing.Point(4, 325);
            this.lblFeederAdvancement.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFeederAdvancement.Name = "lblFeederAdvancement";
            this.lblFeederAdvancement.Size = new System.Drawing.Size(146, 17);
            this.lblFeederAdvancement.TabIndex = 40;
            this.lblFeederAdvancement.Text = "Feeder advancement:";
            // 
            // cmbFeederAdvancement
            // 
            this.cmbFeederAdvancement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbFeederAdvancement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFeederAdvancement.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbFeederAdvancement.FormattingEnabled = true;
            this.cmbFeederAdvancement.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5"});
            this.cmbFeederAdvancement.Location = new System.Drawing.Point(0, 0);
            this.cmbFeederAdvancement.Margin = new System.Windows.Forms.Padding(4);
            this.cmbFeederAdvancement.Name = "cmbFeederAdvancement";
            this.cmbFeederAdvancement.Size = new System.Drawing.Size(79, 25);
            this.cmbFeederAdvancement.TabIndex = 41;
            // 
            // tcFeederAdvancement
            // 
            this.tcFeederAdvancement.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tcFeederAdvancement.Controls.Add(this.tabPage1);
            this.tcFeederAdvancement.Controls.Add(this.tabPage2);
            this.tcFeederAdvancement.ItemSize = new System.Drawing.Size(0, 1);
            this.tcFeederAdvancement.Location = new System.Drawing.Point(207, 315);
            this.tcFeederAdvancement.Name = "tcFeederAdvancement";
            this.tcFeederAdvancement.SelectedIndex = 0;
            this.tcFeederAdvancement.Size = new System.Drawing.Size(87, 40);
            this.tcFeederAdvancement.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tcFeederAdvancement.TabIndex = 42;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.cmbFeederAdvancement);
            this.tabPage1.Location = new System.Drawing.Point(4, 5);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(79, 31);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.nudFeederAdvancement);
            this.tabPage2.Location = new System.Drawing.Point(4, 5);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(79, 31);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // nudFeederAdvancement
            // 
            this.nudFeederAdvancement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudFeederAdvancement.Font = new System.Drawing.Font("Arial", 9F);
            this.nudFeederAdvancement.Location = new System.Drawing.Point(3, 3);
            this.nudFeederAdvancement.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this.nudFeederAdvancement.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudFeederAdvancement.Name = "nudFeederAdvancement";
            this.nudFeederAdvancement.Size = new System.Drawing.Size(73, 25);
            this.nudFeederAdvancement.TabIndex = 43;
            this.nudFeederAdvancement.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // SettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(763, 599);
            this.Controls.Add(this.tcFeederAdvancement);
            this.Controls.Add(this.lblFeederAdvancement);
            this.Controls.Add(this.cbVerticalStartPoint);
            this.Controls.Add(this.cbReverseCutOrder);
            this.Controls.Add(this.btnSaveNewDefaultSet);
            this.Controls.Add(this.gbDatamatrix);
            this.Controls.Add(this.cbInternalMarks);
            this.Controls.Add(this.lblBlackmarkConstY);
            this.Controls.Add(this.tbBlackmarkConstY);
            this.Controls.Add(this.lblBlackmarkConstX);
            this.Controls.Add(this.tbToolUpSpeed);
            this.Controls.Add(this.lblToolUpSpeed);
            this.Controls.Add(this.cbExtendedArea);
            this.Controls.Add(this.btnCheckBlackmarkConst);
            this.Controls.Add(this.btnRotAntiorario);
            this.Controls.Add(this.tbBlackmarkConst);
            this.Controls.Add(this.btnRotOrario);
            this.Controls.Add(this.lblBlackmarkConst);
            this.Controls.Add(this.tbCutRotation);
            this.Controls.Add(this.lblCutRotation);
            this.Controls.Add(this.btnResetSettings);
            this.Controls.Add(this.gbOvercut);
            this.Controls.Add(this.cmbCurveApprox);
            this.Controls.Add(this.lblCurveApprox);
            this.Controls.Add(this.gbDistortionFixer);
            this.Controls.Add(this.btnSettingsCanc);
            this.Controls.Add(this.btnSettingsSave);
            this.Controls.Add(this.tbDeltaY);
            this.Controls.Add(this.lblDeltaY);
            this.Controls.Add(this.tbDeltaX);
            this.Controls.Add(this.lblDeltaX);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.Name = "SettingsForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SettingsForm_FormClosing);
            this.Shown += new System.EventHandler(this.SettingsForm_Shown);
            this.gbDistortionFixer.ResumeLayout(false);
            this.gbDistortionFixer.PerformLayout();
            this.gbOvercut.ResumeLayout(false);
            this.gbOvercut.PerformLayout();
            this.gbDatamatrix.ResumeLayout(false);
            this.gbDatamatrix.PerformLayout();
            this.tcFeederAdvancement.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudFeederAdvancement)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void SettingsForm_Shown(object sender, EventArgs e)
        {
            save_settings = false;

            // The snapshot follows this call, so the control states read below are the ones after
            // it runs.
            MostraValori();

            
            old_DeltaX = DeltaX_int;
            old_DeltaY = DeltaY_int;

            old_blackmark_const = blackmark_const;
            old_blackmark_const_Y = blackmark_const_Y;

            old_curve_approx_index = cmbCurveApprox.SelectedIndex;

            old_checked_cbEnableDistortionFixer = cbEnableDistortionFixer.Checked;
            old_distortion_found_X = distortion_found_X;
            old_distortion_found_Y = distortion_found_Y;

            old_checked_cbEnableOvercut = cbEnableOvercut.Checked;
            old_overcut_start_length = overcut_start_length;
            old_overcut_end_length = overcut_end_length;

            old_cutting_rotation = cutting_rotation;

            old_extended_area_enable = cbExtendedArea.Checked;
            old_internal_marks_enable = cbInternalMarks.Checked;

            old_tool_up_speed = tool_up_speed;

            old_checked_cbDatamatrix = cbDatamatrix.Checked;
            old_dmtx_sheet_advm_const = dmtx_sheet_advm_const;

            old_checked_cbReverseCutOrder = cbReverseCutOrder.Checked;
            old_checked_cbVerticalStartPoint = cbVerticalStartPoint.Checked;

            old_feeder_advancement_index = cmbFeederAdvancement.SelectedIndex;
            // The cast keeps the whole part of the decimal; the value is within 1 to 127, so it
            // can be written back later without a range error.
            old_feeder_advancement_value = (int)nudFeederAdvancement.Value;
        }

        private void btnSettingsSave_Click(object sender, EventArgs e)
        {
            // controllo inserimento campi - valori settings
            if (!ControlloValoriSettings())
            {
                save_settings = true;
                // Close raises FormClosing, which now sees save_settings as true and reads the
                // edited values.
                this.Close();
            }
        }

        private void btnSettingsCanc_Click(object sender, EventArgs e)
        {
            // save_settings is still false here, so FormClosing restores the snapshot.
            this.Close();
        }

        private void cbEnableDistortionFixer_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the two distortion boxes editable only while the fixer is checked; this also
            // runs when FormClosing restores the checkbox.
            if (cbEnableDistortionFixer.Checked)
            {
                tbDistortionFoundX.Enabled = true;
                tbDistortionFoundY.Enabled = true;
            }
            else
            {
                tbDistortionFoundX.Enabled = false;
                tbDistortionFoundY.Enabled = false;
            }
        }

        private void cbEnableOvercut_CheckedChanged(object sender, EventArgs e)
        {
            if (cbEnableOvercut.Checked)
            {
                tbOvercutStart.Enabled = true;
                tbOvercutEnd.Enabled = true;
            }
            else
            {
                tbOvercutStart.Enabled = false;
                tbOvercutEnd.Enabled = false;
            }
        }

        /// <summary>
        /// Runs on every close path, including the title-bar button, so anything other than a
        /// validated Save rolls back.
        /// </summary>
        private void SettingsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if(save_settings)
            {
                LeggiValori();
            }
            else
            {
                // Only the value fields are restored; the text boxes keep whatever was typed,
                // while checkboxes, combo boxes and the numeric box get their control state back.
                DeltaX_int = old_DeltaX;
                DeltaY_int = old_DeltaY;
                blackmark_const = old_blackmark_const;
                blackmark_const_Y = old_blackmark_const_Y;

                // A stored -1 clears the selection; the stored index came from the same four-item
                // combo, so it is in range.
                cmbCurveApprox.SelectedIndex = old_curve_approx_index;

                // Assigning a different Checked value raises CheckedChanged, so the enabled state
                // of the X and Y boxes follows the restored checkbox.
                cbEnableDistortionFixer.Checked = old_checked_cbEnableDistortionFixer;
                distortion_found_X = old_distortion_found_X;
                distortion_found_Y = old_distortion_found_Y;

                // As with the distortion fixer, restoring this raises the overcut handler, which
                // sets the start and end boxes' enabled state.
                cbEnableOvercut.Checked = old_checked_cbEnableOvercut;
                overcut_start_length = old_overcut_start_length;
                overcut_end_length = old_overcut_end_length;

                cutting_rotation = old_cutting_rotation;

                cbExtendedArea.Checked = old_extended_area_enable;
                cbInternalMarks.Checked = old_internal_marks_enable;

                tool_up_speed = old_tool_up_speed;

                cbDatamatrix.Checked = old_checked_cbDatamatrix;
                dmtx_sheet_advm_const = old_dmtx_sheet_advm_const;

                cbReverseCutOrder.Checked = old_checked_cbReverseCutOrder;
                cbVerticalStartPoint.Checked = old_checked_cbVerticalStartPoint;

                cmbFeederAdvancement.SelectedIndex = old_feeder_advancement_index;
                // The int is converted to decimal and must lie between 1 and 127 or NumericUpDown
                // throws; the value captured in Shown always does.
                nudFeederAdvancement.Value = old_feeder_advancement_value;
            }
        }

    }
}
