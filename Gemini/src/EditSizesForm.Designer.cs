namespace Gemini
{
    partial class EditSizesForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditSizesForm));
            this.lblSheetWidth = new System.Windows.Forms.Label();
            this.lblSheetLength = new System.Windows.Forms.Label();
            this.nudSheetWidth = new System.Windows.Forms.NumericUpDown();
            this.nudSheetLength = new System.Windows.Forms.NumericUpDown();
            this.lblSheetName = new System.Windows.Forms.Label();
            this.tabSizes = new System.Windows.Forms.TableLayoutPanel();
            this.tbSheetName = new System.Windows.Forms.TextBox();
            this.btnSaveSize = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudSheetWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSheetLength)).BeginInit();
            this.tabSizes.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSheetWidth
            // 
            this.lblSheetWidth.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSheetWidth.AutoSize = true;
            this.lblSheetWidth.Font = new System.Drawing.Font("Arial", 9F);
            this.lblSheetWidth.Location = new System.Drawing.Point(3, 61);
            this.lblSheetWidth.Name = "lblSheetWidth";
            this.lblSheetWidth.Size = new System.Drawing.Size(74, 15);
            this.lblSheetWidth.TabIndex = 0;
            this.lblSheetWidth.Text = "Width (mm):";
            // 
            // lblSheetLength
            // 
            this.lblSheetLength.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSheetLength.AutoSize = true;
            this.lblSheetLength.Font = new System.Drawing.Font("Arial", 9F);
            this.lblSheetLength.Location = new System.Drawing.Point(3, 110);
            this.lblSheetLength.Name = "lblSheetLength";
            this.lblSheetLength.Size = new System.Drawing.Size(81, 15);
            this.lblSheetLength.TabIndex = 1;
            this.lblSheetLength.Text = "Length (mm):";
            // 
            // nudSheetWidth
            // 
            this.nudSheetWidth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.nudSheetWidth.DecimalPlaces = 1;
            this.nudSheetWidth.Font = new System.Drawing.Font("Arial", 9F);
            this.nudSheetWidth.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            this.nudSheetWidth.Location = new System.Drawing.Point(94, 58);
            this.nudSheetWidth.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.nudSheetWidth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudSheetWidth.Name = "nudSheetWidth";
            this.nudSheetWidth.Size = new System.Drawing.Size(85, 21);
            this.nudSheetWidth.TabIndex = 1;
            this.nudSheetWidth.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // nudSheetLength
            // 
            this.nudSheetLength.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.nudSheetLength.DecimalPlaces = 1;
            this.nudSheetLength.Font = new System.Drawing.Font("Arial", 9F);
            this.nudSheetLength.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            this.nudSheetLength.Location = new System.Drawing.Point(94, 107);
            this.nudSheetLength.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.nudSheetLength.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudSheetLength.Name = "nudSheetLength";
            this.nudSheetLength.Size = new System.Drawing.Size(85, 21);
            this.nudSheetLength.TabIndex = 2;
            this.nudSheetLength.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lblSheetName
            // 
            this.lblSheetName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSheetName.AutoSize = true;
            this.lblSheetName.Font = new System.Drawing.Font("Arial", 9F);
            this.lblSheetName.Location = new System.Drawing.Point(3, 15);
            this.lblSheetName.Name = "lblSheetName";
            this.lblSheetName.Size = new System.Drawing.Size(44, 15);
            this.lblSheetName.TabIndex = 4;
            this.lblSheetName.Text = "Name:";
            // 
            // tabSizes
            // 
            this.tabSizes.ColumnCount = 2;
            this.tabSizes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tabSizes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tabSizes.Controls.Add(this.lblSheetName, 0, 0);
            this.tabSizes.Controls.Add(this.nudSheetLength, 1, 2);
            this.tabSizes.Controls.Add(this.lblSheetWidth, 0, 1);
            this.tabSizes.Controls.Add(this.lblSheetLength, 0, 2);
            this.tabSizes.Controls.Add(this.nudSheetWidth, 1, 1);
            this.tabSizes.Controls.Add(this.tbSheetName, 1, 0);
            this.tabSizes.Controls.Add(this.btnSaveSize, 0, 3);
            this.tabSizes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabSizes.Location = new System.Drawing.Point(0, 0);
            this.tabSizes.Name = "tabSizes";
            this.tabSizes.RowCount = 4;
            this.tabSizes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tabSizes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tabSizes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 27.95699F));
            this.tabSizes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 22.58064F));
            this.tabSizes.Size = new System.Drawing.Size(182, 186);
            this.tabSizes.TabIndex = 5;
            // 
            // tbSheetName
            // 
            this.tbSheetName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSheetName.Font = new System.Drawing.Font("Arial", 9F);
            this.tbSheetName.Location = new System.Drawing.Point(94, 12);
            this.tbSheetName.Name = "tbSheetName";
            this.tbSheetName.Size = new System.Drawing.Size(85, 21);
            this.tbSheetName.TabIndex = 0;
            // 
            // btnSaveSize
            // 
            this.tabSizes.SetColumnSpan(this.btnSaveSize, 2);
            this.btnSaveSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSaveSize.Font = new System.Drawing.Font("Arial", 18F);
            this.btnSaveSize.Location = new System.Drawing.Point(3, 146);
            this.btnSaveSize.Name = "btnSaveSize";
            this.btnSaveSize.Size = new System.Drawing.Size(176, 37);
            this.btnSaveSize.TabIndex = 3;
            this.btnSaveSize.Text = "OK";
            this.btnSaveSize.UseVisualStyleBackColor = true;
            this.btnSaveSize.Click += new System.EventHandler(this.btnSaveSize_Click);
            // 
            // EditSizesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(182, 186);
            this.Controls.Add(this.tabSizes);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditSizesForm";
            ((System.ComponentModel.ISupportInitialize)(this.nudSheetWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSheetLength)).EndInit();
            this.tabSizes.ResumeLayout(false);
            this.tabSizes.PerformLayout();
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.Label lblSheetWidth;
        public System.Windows.Forms.Label lblSheetLength;
        private System.Windows.Forms.NumericUpDown nudSheetWidth;
        private System.Windows.Forms.NumericUpDown nudSheetLength;
        public System.Windows.Forms.Label lblSheetName;
        private System.Windows.Forms.TableLayoutPanel tabSizes;
        private System.Windows.Forms.TextBox tbSheetName;
        private System.Windows.Forms.Button btnSaveSize;
    }
}
