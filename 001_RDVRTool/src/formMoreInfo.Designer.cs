namespace RDVRTool
{
    partial class formMoreInfo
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formMoreInfo));
            this.grpMainNDR = new System.Windows.Forms.GroupBox();
            this.labMainChangeSt = new System.Windows.Forms.Label();
            this.redundantNDRBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labMainArrow = new System.Windows.Forms.Label();
            this.labMainNowSt = new System.Windows.Forms.Label();
            this.labMainLabNowSt = new System.Windows.Forms.Label();
            this.labMainHealth = new System.Windows.Forms.Label();
            this.labMainIPA = new System.Windows.Forms.Label();
            this.labMainLabHealth = new System.Windows.Forms.Label();
            this.labMainLabIPA = new System.Windows.Forms.Label();
            this.labMainName = new System.Windows.Forms.Label();
            this.labMainLabName = new System.Windows.Forms.Label();
            this.labMainID = new System.Windows.Forms.Label();
            this.labMainLabID = new System.Windows.Forms.Label();
            this.grpBackupNDR = new System.Windows.Forms.GroupBox();
            this.labBackChangeSt = new System.Windows.Forms.Label();
            this.labBackNowSt = new System.Windows.Forms.Label();
            this.labBackArrow = new System.Windows.Forms.Label();
            this.labBackLabNowSt = new System.Windows.Forms.Label();
            this.labBackHealth = new System.Windows.Forms.Label();
            this.labBackIPA = new System.Windows.Forms.Label();
            this.labBackLabHealth = new System.Windows.Forms.Label();
            this.labBackLabIPA = new System.Windows.Forms.Label();
            this.labBackID = new System.Windows.Forms.Label();
            this.labBackName = new System.Windows.Forms.Label();
            this.labBackLabName = new System.Windows.Forms.Label();
            this.labBackLabID = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.labAsk = new System.Windows.Forms.Label();
            this.grpMainNDR.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.redundantNDRBindingSource)).BeginInit();
            this.grpBackupNDR.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpMainNDR
            // 
            this.grpMainNDR.Controls.Add(this.labMainChangeSt);
            this.grpMainNDR.Controls.Add(this.labMainArrow);
            this.grpMainNDR.Controls.Add(this.labMainNowSt);
            this.grpMainNDR.Controls.Add(this.labMainLabNowSt);
            this.grpMainNDR.Controls.Add(this.labMainHealth);
            this.grpMainNDR.Controls.Add(this.labMainIPA);
            this.grpMainNDR.Controls.Add(this.labMainLabHealth);
            this.grpMainNDR.Controls.Add(this.labMainLabIPA);
            this.grpMainNDR.Controls.Add(this.labMainName);
            this.grpMainNDR.Controls.Add(this.labMainLabName);
            this.grpMainNDR.Controls.Add(this.labMainID);
            this.grpMainNDR.Controls.Add(this.labMainLabID);
            this.grpMainNDR.Location = new System.Drawing.Point(12, 12);
            this.grpMainNDR.Name = "grpMainNDR";
            this.grpMainNDR.Size = new System.Drawing.Size(323, 159);
            this.grpMainNDR.TabIndex = 0;
            this.grpMainNDR.TabStop = false;
            this.grpMainNDR.Text = "Main NDR";
            // 
            // labMainChangeSt
            // 
            this.labMainChangeSt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.redundantNDRBindingSource, "strMainChangeName", true));
            this.labMainChangeSt.ForeColor = System.Drawing.Color.Red;
            this.labMainChangeSt.Location = new System.Drawing.Point(184, 130);
            this.labMainChangeSt.Name = "labMainChangeSt";
            this.labMainChangeSt.Size = new System.Drawing.Size(133, 23);
            this.labMainChangeSt.TabIndex = 8;
            this.labMainChangeSt.Text = "ACTIVE";
            this.labMainChangeSt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labMainChangeSt.Visible = false;
            // 
            // redundantNDRBindingSource
            // 
            this.redundantNDRBindingSource.DataSource = typeof(RDVRTool.RedundantNDR);
            // 
            // labMainArrow
            // 
            this.labMainArrow.Location = new System.Drawing.Point(114, 130);
            this.labMainArrow.Name = "labMainArrow";
            this.labMainArrow.Size = new System.Drawing.Size(64, 23);
            this.labMainArrow.TabIndex = 8;
            this.labMainArrow.Tag = "";
            this.labMainArrow.Text = "->";
            this.labMainArrow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labMainArrow.Visible = false;
            // 
            // labMainNowSt
            // 
            this.labMainNowSt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.redundantNDRBindingSource, "strMainStName", true));
            this.labMainNowSt.Location = new System.Drawing.Point(159, 107);
            this.labMainNowSt.Name = "labMainNowSt";
            this.labMainNowSt.Size = new System.Drawing.Size(158, 23);
            this.labMainNowSt.TabIndex = 7;
            this.labMainNowSt.Text = "STANDBY";
            this.labMainNowSt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labMainLabNowSt
            // 
            this.labMainLabNowSt.Location = new System.Drawing.Point(21, 107);
            this.labMainLabNowSt.Name = "labMainLabNowSt";
            this.labMainLabNowSt.Size = new System.Drawing.Size(132, 23);
            this.labMainLabNowSt.TabIndex = 6;
            this.labMainLabNowSt.Text = "Status:";
            this.labMainLabNowSt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labMainHealth
            // 
            this.labMainHealth.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.redundantNDRBindingSource, "strMainStHealth", true));
            this.labMainHealth.Location = new System.Drawing.Point(159, 84);
            this.labMainHealth.Name = "labMainHealth";
            this.labMainHealth.Size = new System.Drawing.Size(158, 23);
            this.labMainHealth.TabIndex = 5;
            this.labMainHealth.Text = "OK";
            this.labMainHealth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labMainIPA
            // 
            this.labMainIPA.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.redundantNDRBindingSource, "strMainIPA", true));
            this.labMainIPA.Location = new System.Drawing.Point(159, 61);
            this.labMainIPA.Name = "labMainIPA";
            this.labMainIPA.Size = new System.Drawing.Size(158, 23);
            this.labMainIPA.TabIndex = 5;
            this.labMainIPA.Text = "192.192.192.192";
            this.labMainIPA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labMainLabHealth
            // 
            this.labMainLabHealth.Location = new System.Drawing.Point(21, 84);
            this.labMainLabHealth.Name = "labMainLabHealth";
            this.labMainLabHealth.Size = new System.Drawing.Size(132, 23);
            this.labMainLabHealth.TabIndex = 4;
            this.labMainLabHealth.Text = "Health:";
            this.labMainLabHealth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labMainLabIPA
            // 
            this.labMainLabIPA.Location = new System.Drawing.Point(21, 61);
            this.labMainLabIPA.Name = "labMainLabIPA";
            this.labMainLabIPA.Size = new System.Drawing.Size(132, 23);
            this.labMainLabIPA.TabIndex = 4;
            this.labMainLabIPA.Text = "IP address:";
            this.labMainLabIPA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labMainName
            // 
            this.labMainName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.redundantNDRBindingSource, "strMainName", true));
            this.labMainName.Location = new System.Drawing.Point(159, 38);
            this.labMainName.Name = "labMainName";
            this.labMainName.Size = new System.Drawing.Size(158, 23);
            this.labMainName.TabIndex = 3;
            this.labMainName.Text = "1234567890123456";
            this.labMainName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labMainLabName
            // 
            this.labMainLabName.Location = new System.Drawing.Point(21, 38);
            this.labMainLabName.Name = "labMainLabName";
            this.labMainLabName.Size = new System.Drawing.Size(132, 23);
            this.labMainLabName.TabIndex = 2;
            this.labMainLabName.Text = "Name:";
            this.labMainLabName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labMainID
            // 
            this.labMainID.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.redundantNDRBindingSource, "strMainLID", true));
            this.labMainID.Location = new System.Drawing.Point(159, 15);
            this.labMainID.Name = "labMainID";
            this.labMainID.Size = new System.Drawing.Size(158, 23);
            this.labMainID.TabIndex = 1;
            this.labMainID.Text = "1";
            this.labMainID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labMainLabID
            // 
            this.labMainLabID.Location = new System.Drawing.Point(21, 15);
            this.labMainLabID.Name = "labMainLabID";
            this.labMainLabID.Size = new System.Drawing.Size(132, 23);
            this.labMainLabID.TabIndex = 0;
            this.labMainLabID.Text = "NDR ID:";
            this.labMainLabID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grpBackupNDR
            // 
            this.grpBackupNDR.Controls.Add(this.labBackChangeSt);
            this.grpBackupNDR.Controls.Add(this.labBackNowSt);
            this.grpBackupNDR.Controls.Add(this.labBackArrow);
            this.grpBackupNDR.Controls.Add(this.labBackLabNowSt);
            this.grpBackupNDR.Controls.Add(this.labBackHealth);
            this.grpBackupNDR.Controls.Add(this.labBackIPA);
            this.grpBackupNDR.Controls.Add(this.labBackLabHealth);
            this.grpBackupNDR.Controls.Add(this.labBackLabIPA);
            this.grpBackupNDR.Controls.Add(this.labBackID);
            this.grpBackupNDR.Controls.Add(this.labBackName);
            this.grpBackupNDR.Controls.Add(this.labBackLabName);
            this.grpBackupNDR.Controls.Add(this.labBackLabID);
            this.grpBackupNDR.Location = new System.Drawing.Point(12, 177);
            this.grpBackupNDR.Name = "grpBackupNDR";
            this.grpBackupNDR.Size = new System.Drawing.Size(323, 154);
            this.grpBackupNDR.TabIndex = 1;
            this.grpBackupNDR.TabStop = false;
            this.grpBackupNDR.Text = "Backup NDR";
            // 
            // labBackChangeSt
            // 
            this.labBackChangeSt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.redundantNDRBindingSource, "strBackupChangeName", true));
            this.labBackChangeSt.ForeColor = System.Drawing.Color.Red;
            this.labBackChangeSt.Location = new System.Drawing.Point(184, 130);
            this.labBackChangeSt.Name = "labBackChangeSt";
            this.labBackChangeSt.Size = new System.Drawing.Size(133, 23);
            this.labBackChangeSt.TabIndex = 8;
            this.labBackChangeSt.Text = "STANDBY";
            this.labBackChangeSt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labBackChangeSt.Visible = false;
            // 
            // labBackNowSt
            // 
            this.labBackNowSt.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.redundantNDRBindingSource, "strBackupStName", true));
            this.labBackNowSt.Location = new System.Drawing.Point(159, 107);
            this.labBackNowSt.Name = "labBackNowSt";
            this.labBackNowSt.Size = new System.Drawing.Size(158, 23);
            this.labBackNowSt.TabIndex = 7;
            this.labBackNowSt.Text = "ACTIVE";
            this.labBackNowSt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labBackArrow
            // 
            this.labBackArrow.Location = new System.Drawing.Point(114, 130);
            this.labBackArrow.Name = "labBackArrow";
            this.labBackArrow.Size = new System.Drawing.Size(64, 23);
            this.labBackArrow.TabIndex = 8;
            this.labBackArrow.Text = "->";
            this.labBackArrow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labBackArrow.Visible = false;
            // 
            // labBackLabNowSt
            // 
            this.labBackLabNowSt.Location = new System.Drawing.Point(21, 107);
            this.labBackLabNowSt.Name = "labBackLabNowSt";
            this.labBackLabNowSt.Size = new System.Drawing.Size(132, 23);
            this.labBackLabNowSt.TabIndex = 6;
            this.labBackLabNowSt.Text = "Status:";
            this.labBackLabNowSt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labBackHealth
            // 
            this.labBackHealth.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.redundantNDRBindingSource, "strBackupStHealth", true));
            this.labBackHealth.Location = new System.Drawing.Point(159, 84);
            this.labBackHealth.Name = "labBackHealth";
            this.labBackHealth.Size = new System.Drawing.Size(158, 23);
            this.labBackHealth.TabIndex = 5;
            this.labBackHealth.Text = "OK";
            this.labBackHealth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labBackIPA
            // 
            this.labBackIPA.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.redundantNDRBindingSource, "strBackupIPA", true));
            this.labBackIPA.Location = new System.Drawing.Point(159, 61);
            this.labBackIPA.Name = "labBackIPA";
            this.labBackIPA.Size = new System.Drawing.Size(158, 23);
            this.labBackIPA.TabIndex = 5;
            this.labBackIPA.Text = "192.192.192.1";
            this.labBackIPA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labBackLabHealth
            // 
            this.labBackLabHealth.Location = new System.Drawing.Point(21, 84);
            this.labBackLabHealth.Name = "labBackLabHealth";
            this.labBackLabHealth.Size = new System.Drawing.Size(132, 23);
            this.labBackLabHealth.TabIndex = 4;
            this.labBackLabHealth.Text = "Health:";
            this.labBackLabHealth.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labBackLabIPA
            // 
            this.labBackLabIPA.Location = new System.Drawing.Point(21, 61);
            this.labBackLabIPA.Name = "labBackLabIPA";
            this.labBackLabIPA.Size = new System.Drawing.Size(132, 23);
            this.labBackLabIPA.TabIndex = 4;
            this.labBackLabIPA.Text = "IP address:";
            this.labBackLabIPA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labBackID
            // 
            this.labBackID.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.redundantNDRBindingSource, "strBackupLID", true));
            this.labBackID.Location = new System.Drawing.Point(159, 15);
            this.labBackID.Name = "labBackID";
            this.labBackID.Size = new System.Drawing.Size(158, 23);
            this.labBackID.TabIndex = 3;
            this.labBackID.Text = "1234567890123456";
            this.labBackID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labBackName
            // 
            this.labBackName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.redundantNDRBindingSource, "strBackupName", true));
            this.labBackName.Location = new System.Drawing.Point(159, 38);
            this.labBackName.Name = "labBackName";
            this.labBackName.Size = new System.Drawing.Size(158, 23);
            this.labBackName.TabIndex = 3;
            this.labBackName.Text = "1234567890123456";
            this.labBackName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labBackLabName
            // 
            this.labBackLabName.Location = new System.Drawing.Point(21, 38);
            this.labBackLabName.Name = "labBackLabName";
            this.labBackLabName.Size = new System.Drawing.Size(132, 23);
            this.labBackLabName.TabIndex = 2;
            this.labBackLabName.Text = "Name:";
            this.labBackLabName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labBackLabID
            // 
            this.labBackLabID.Location = new System.Drawing.Point(21, 15);
            this.labBackLabID.Name = "labBackLabID";
            this.labBackLabID.Size = new System.Drawing.Size(132, 23);
            this.labBackLabID.TabIndex = 0;
            this.labBackLabID.Text = "ID:";
            this.labBackLabID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(173, 361);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(260, 360);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // labAsk
            // 
            this.labAsk.Location = new System.Drawing.Point(19, 334);
            this.labAsk.Name = "labAsk";
            this.labAsk.Size = new System.Drawing.Size(316, 23);
            this.labAsk.TabIndex = 4;
            this.labAsk.Text = "Are you sure you want to Switch over ?";
            this.labAsk.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labAsk.Visible = false;
            // 
            // formMoreInfo
            // 
            this.AcceptButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(347, 396);
            this.Controls.Add(this.labAsk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grpBackupNDR);
            this.Controls.Add(this.grpMainNDR);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formMoreInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Get more information";
            this.Load += new System.EventHandler(this.formMoreInfo_Load);
            this.grpMainNDR.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.redundantNDRBindingSource)).EndInit();
            this.grpBackupNDR.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        internal System.Windows.Forms.GroupBox grpMainNDR;
        internal System.Windows.Forms.Label labMainNowSt;
        internal System.Windows.Forms.Label labMainLabNowSt;
        internal System.Windows.Forms.Label labMainIPA;
        internal System.Windows.Forms.Label labMainLabIPA;
        internal System.Windows.Forms.Label labMainName;
        internal System.Windows.Forms.Label labMainLabName;
        internal System.Windows.Forms.Label labMainID;
        internal System.Windows.Forms.Label labMainLabID;
        internal System.Windows.Forms.GroupBox grpBackupNDR;
        internal System.Windows.Forms.Label labBackNowSt;
        internal System.Windows.Forms.Label labBackLabNowSt;
        internal System.Windows.Forms.Label labBackIPA;
        internal System.Windows.Forms.Label labBackLabIPA;
        internal System.Windows.Forms.Label labBackName;
        internal System.Windows.Forms.Label labBackLabName;
        internal System.Windows.Forms.Label labMainChangeSt;
        internal System.Windows.Forms.Label labMainArrow;
        internal System.Windows.Forms.Label labBackChangeSt;
        internal System.Windows.Forms.Label labBackArrow;
        internal System.Windows.Forms.Button btnOK;
        internal System.Windows.Forms.Button btnCancel;
        internal System.Windows.Forms.Label labAsk;
        public System.Windows.Forms.BindingSource redundantNDRBindingSource;
        internal System.Windows.Forms.Label labMainHealth;
        internal System.Windows.Forms.Label labMainLabHealth;
        internal System.Windows.Forms.Label labBackLabID;
        internal System.Windows.Forms.Label labBackHealth;
        internal System.Windows.Forms.Label labBackLabHealth;
        internal System.Windows.Forms.Label labBackID;
    }
}
