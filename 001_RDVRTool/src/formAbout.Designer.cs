namespace RDVRTool
{
    partial class formAbout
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formAbout));
            this.btnOK = new System.Windows.Forms.Button();
            this.labProductName = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labVersion = new System.Windows.Forms.Label();
            this.labAppCopyright = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOK.Location = new System.Drawing.Point(218, 140);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // labProductName
            // 
            this.labProductName.AutoSize = true;
            this.labProductName.ForeColor = System.Drawing.Color.White;
            this.labProductName.Location = new System.Drawing.Point(88, 25);
            this.labProductName.Name = "labProductName";
            this.labProductName.Size = new System.Drawing.Size(198, 12);
            this.labProductName.TabIndex = 2;
            this.labProductName.Text = "WJ-ND400 Backup Operation Monitor";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::RDVRTool.Properties.Resources.RDVRTool1;
            this.pictureBox1.Location = new System.Drawing.Point(12, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(52, 49);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // labVersion
            // 
            this.labVersion.AutoSize = true;
            this.labVersion.ForeColor = System.Drawing.Color.White;
            this.labVersion.Location = new System.Drawing.Point(88, 58);
            this.labVersion.Name = "labVersion";
            this.labVersion.Size = new System.Drawing.Size(44, 12);
            this.labVersion.TabIndex = 4;
            this.labVersion.Text = "Version";
            // 
            // labAppCopyright
            // 
            this.labAppCopyright.AutoSize = true;
            this.labAppCopyright.ForeColor = System.Drawing.Color.White;
            this.labAppCopyright.Location = new System.Drawing.Point(26, 107);
            this.labAppCopyright.Name = "labAppCopyright";
            this.labAppCopyright.Size = new System.Drawing.Size(52, 12);
            this.labAppCopyright.TabIndex = 4;
            this.labAppCopyright.Text = "copyright";
            // 
            // formAbout
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(89)))), ((int)(((byte)(172)))));
            this.ClientSize = new System.Drawing.Size(327, 175);
            this.Controls.Add(this.labAppCopyright);
            this.Controls.Add(this.labVersion);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.labProductName);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formAbout";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            this.Load += new System.EventHandler(this.formAbout_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        internal System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label labProductName;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label labVersion;
        private System.Windows.Forms.Label labAppCopyright;
    }
}
