namespace GeminiDeviceSelector
{
    partial class DeviceSelectorForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>        
        private System.ComponentModel.Container components = null;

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

        #region "BACKGROUND WORKER"
        private System.Windows.Forms.TableLayoutPanel tabDevices;
        private System.ComponentModel.BackgroundWorker bwSearchDevices;
        #endregion        
        private System.ComponentModel.BackgroundWorker bwCheckOpenedCM;        
        #region Codice generato da Progettazione Windows Form
        
        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceSelectorForm));
            this.tabDevices = new System.Windows.Forms.TableLayoutPanel();
            this.bwSearchDevices = new System.ComponentModel.BackgroundWorker();
            this.bwCheckOpenedCM = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            // 
            // tabDevices
            // 
            this.tabDevices.AutoScroll = true;
            this.tabDevices.AutoSize = true;
            this.tabDevices.ColumnCount = 2;
            this.tabDevices.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tabDevices.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tabDevices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabDevices.Location = new System.Drawing.Point(0, 0);
            this.tabDevices.Name = "tabDevices";
            this.tabDevices.RowCount = 1;
            this.tabDevices.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tabDevices.Size = new System.Drawing.Size(345, 63);
            this.tabDevices.TabIndex = 0;
            // 
            // bwSearchDevices
            // 
            this.bwSearchDevices.WorkerReportsProgress = true;
            this.bwSearchDevices.WorkerSupportsCancellation = true;
            this.bwSearchDevices.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwSearchDevices_DoWork);
            this.bwSearchDevices.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwSearchDevices_ProgressChanged);
            this.bwSearchDevices.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwSearchDevices_RunWorkerCompleted);
            // 
            // bwCheckOpenedCM
            // 
            this.bwCheckOpenedCM.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwCheckOpenedCM_DoWork);
            this.bwCheckOpenedCM.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwCheckOpenedCM_ProgressChanged);
            this.bwCheckOpenedCM.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwCheckOpenedCM_RunWorkerCompleted);
            // 
            // DeviceSelectorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(345, 63);
            this.Controls.Add(this.tabDevices);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(450, 600);
            this.Name = "DeviceSelectorForm";
            this.ShowInTaskbar = false;
            this.Text = "Gemini - Device Selector";
            this.TopMost = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DeviceSelectorForm_FormClosing);
            this.Load += new System.EventHandler(this.DeviceSelectorForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
