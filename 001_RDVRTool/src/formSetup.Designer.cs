namespace RDVRTool
{
    partial class formSetup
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formSetup));
            this.labIPA = new System.Windows.Forms.Label();
            this.textIPA = new System.Windows.Forms.TextBox();
            this.setupBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.textUpdateNDRlist = new System.Windows.Forms.TextBox();
            this.labUpdateNDRlist = new System.Windows.Forms.Label();
            this.textUpdateLog = new System.Windows.Forms.TextBox();
            this.labUpdateLog = new System.Windows.Forms.Label();
            this.labUpdateNDRlistSec = new System.Windows.Forms.Label();
            this.labUpdateLogSec = new System.Windows.Forms.Label();
            this.labLang = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.comboLang = new BetterComboBox.BetterComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.setupBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // labIPA
            // 
            this.labIPA.Location = new System.Drawing.Point(12, 28);
            this.labIPA.Name = "labIPA";
            this.labIPA.Size = new System.Drawing.Size(189, 23);
            this.labIPA.TabIndex = 0;
            this.labIPA.Text = "ASC970 IP address:";
            this.labIPA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textIPA
            // 
            this.textIPA.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.setupBindingSource, "strTargetIPA", true));
            this.textIPA.Location = new System.Drawing.Point(207, 30);
            this.textIPA.MaxLength = 15;
            this.textIPA.Name = "textIPA";
            this.textIPA.Size = new System.Drawing.Size(100, 19);
            this.textIPA.TabIndex = 1;
            this.textIPA.Text = "192.192.192.192";
            this.textIPA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textIPA.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textIPA_KeyDown);
            this.textIPA.Leave += new System.EventHandler(this.textIPA_Leave);
            this.textIPA.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textIPA_KeyPress);
            // 
            // setupBindingSource
            // 
            this.setupBindingSource.DataSource = typeof(Setup);
            // 
            // textUpdateNDRlist
            // 
            this.textUpdateNDRlist.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.setupBindingSource, "nUpdateInterval", true));
            this.textUpdateNDRlist.Location = new System.Drawing.Point(207, 69);
            this.textUpdateNDRlist.MaxLength = 5;
            this.textUpdateNDRlist.Name = "textUpdateNDRlist";
            this.textUpdateNDRlist.Size = new System.Drawing.Size(55, 19);
            this.textUpdateNDRlist.TabIndex = 3;
            this.textUpdateNDRlist.Text = "300";
            this.textUpdateNDRlist.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textUpdateNDRlist.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textUpdateNDRlist_KeyDown);
            this.textUpdateNDRlist.Leave += new System.EventHandler(this.textUpdateNDRlist_Leave);
            this.textUpdateNDRlist.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textUpdateNDRlist_KeyPress);
            // 
            // labUpdateNDRlist
            // 
            this.labUpdateNDRlist.Location = new System.Drawing.Point(12, 67);
            this.labUpdateNDRlist.Name = "labUpdateNDRlist";
            this.labUpdateNDRlist.Size = new System.Drawing.Size(189, 23);
            this.labUpdateNDRlist.TabIndex = 2;
            this.labUpdateNDRlist.Text = "Update NCR list && status:";
            this.labUpdateNDRlist.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textUpdateLog
            // 
            this.textUpdateLog.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.setupBindingSource, "nLogInterval", true));
            this.textUpdateLog.Location = new System.Drawing.Point(207, 105);
            this.textUpdateLog.MaxLength = 5;
            this.textUpdateLog.Name = "textUpdateLog";
            this.textUpdateLog.Size = new System.Drawing.Size(55, 19);
            this.textUpdateLog.TabIndex = 5;
            this.textUpdateLog.Text = "60";
            this.textUpdateLog.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.textUpdateLog.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textUpdateLog_KeyDown);
            this.textUpdateLog.Leave += new System.EventHandler(this.textUpdateLog_Leave);
            this.textUpdateLog.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textUpdateLog_KeyPress);
            // 
            // labUpdateLog
            // 
            this.labUpdateLog.Location = new System.Drawing.Point(12, 103);
            this.labUpdateLog.Name = "labUpdateLog";
            this.labUpdateLog.Size = new System.Drawing.Size(189, 23);
            this.labUpdateLog.TabIndex = 4;
            this.labUpdateLog.Text = "Update redundant log:";
            this.labUpdateLog.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labUpdateNDRlistSec
            // 
            this.labUpdateNDRlistSec.Location = new System.Drawing.Point(268, 72);
            this.labUpdateNDRlistSec.Name = "labUpdateNDRlistSec";
            this.labUpdateNDRlistSec.Size = new System.Drawing.Size(60, 16);
            this.labUpdateNDRlistSec.TabIndex = 6;
            this.labUpdateNDRlistSec.Text = "sec(s)";
            // 
            // labUpdateLogSec
            // 
            this.labUpdateLogSec.Location = new System.Drawing.Point(268, 108);
            this.labUpdateLogSec.Name = "labUpdateLogSec";
            this.labUpdateLogSec.Size = new System.Drawing.Size(60, 16);
            this.labUpdateLogSec.TabIndex = 7;
            this.labUpdateLogSec.Text = "sec(s)";
            // 
            // labLang
            // 
            this.labLang.Location = new System.Drawing.Point(12, 139);
            this.labLang.Name = "labLang";
            this.labLang.Size = new System.Drawing.Size(189, 23);
            this.labLang.TabIndex = 8;
            this.labLang.Text = "Lauguage:";
            this.labLang.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnOK
            // 
            this.btnOK.AutoSize = true;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(163, 187);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(79, 26);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.AutoSize = true;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(257, 187);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(71, 26);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // comboLang
            // 
            this.comboLang.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboLang.FormattingEnabled = true;
            this.comboLang.Location = new System.Drawing.Point(207, 141);
            this.comboLang.Name = "comboLang";
            this.comboLang.Size = new System.Drawing.Size(121, 20);
            this.comboLang.TabIndex = 12;
            this.comboLang.SelectedIndexChanged += new System.EventHandler(this.comboLang_SelectedIndexChanged);
            // 
            // formSetup
            // 
            this.AcceptButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(369, 227);
            this.Controls.Add(this.comboLang);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.labLang);
            this.Controls.Add(this.labUpdateLogSec);
            this.Controls.Add(this.labUpdateNDRlistSec);
            this.Controls.Add(this.textUpdateLog);
            this.Controls.Add(this.labUpdateLog);
            this.Controls.Add(this.textUpdateNDRlist);
            this.Controls.Add(this.labUpdateNDRlist);
            this.Controls.Add(this.textIPA);
            this.Controls.Add(this.labIPA);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formSetup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Setup";
            this.Load += new System.EventHandler(this.formSetup_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.formSetup_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.setupBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal System.Windows.Forms.Button btnOK;
        internal System.Windows.Forms.Label labIPA;
        internal System.Windows.Forms.TextBox textIPA;
        internal System.Windows.Forms.TextBox textUpdateNDRlist;
        internal System.Windows.Forms.Label labUpdateNDRlist;
        internal System.Windows.Forms.TextBox textUpdateLog;
        internal System.Windows.Forms.Label labUpdateLog;
        internal System.Windows.Forms.Label labUpdateNDRlistSec;
        internal System.Windows.Forms.Label labUpdateLogSec;
        internal System.Windows.Forms.Label labLang;
        internal System.Windows.Forms.Button btnCancel;
        internal BetterComboBox.BetterComboBox comboLang;
        private System.Windows.Forms.BindingSource setupBindingSource;
    }
}
