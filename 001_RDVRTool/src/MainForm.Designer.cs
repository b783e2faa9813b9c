namespace RDVRTool
{
    partial class MainForm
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
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.menuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.menuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuView = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLog = new System.Windows.Forms.ToolStripMenuItem();
            this.menuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.labUnit = new System.Windows.Forms.Label();
            this.comboUnit = new System.Windows.Forms.ComboBox();
            this.grpServer = new System.Windows.Forms.GroupBox();
            this.labMain = new System.Windows.Forms.Label();
            this.labBackup = new System.Windows.Forms.Label();
            this.labServerNameCap = new System.Windows.Forms.Label();
            this.labServerName = new System.Windows.Forms.Label();
            this.labAutoBackupCap = new System.Windows.Forms.Label();
            this.labAutoBackup = new System.Windows.Forms.Label();
            this.labMainStatusCap = new System.Windows.Forms.Label();
            this.labMainStatus = new System.Windows.Forms.Label();
            this.labBackupStatusCap = new System.Windows.Forms.Label();
            this.labBackupStatus = new System.Windows.Forms.Label();
            this.listMain = new System.Windows.Forms.ListView();
            this.listBackup = new System.Windows.Forms.ListView();
            this.listLog = new System.Windows.Forms.ListView();
            this.colMainID = new System.Windows.Forms.ColumnHeader();
            this.colMainName = new System.Windows.Forms.ColumnHeader();
            this.colMainIPA = new System.Windows.Forms.ColumnHeader();
            this.colMainHealth = new System.Windows.Forms.ColumnHeader();
            this.colMainStatus = new System.Windows.Forms.ColumnHeader();
            this.colMainBackupID = new System.Windows.Forms.ColumnHeader();
            this.colBackupID = new System.Windows.Forms.ColumnHeader();
            this.colBackupName = new System.Windows.Forms.ColumnHeader();
            this.colBackupIPA = new System.Windows.Forms.ColumnHeader();
            this.colBackupHealth = new System.Windows.Forms.ColumnHeader();
            this.colBackupStatus = new System.Windows.Forms.ColumnHeader();
            this.colLogDate = new System.Windows.Forms.ColumnHeader();
            this.colLogID = new System.Windows.Forms.ColumnHeader();
            this.colLogMain = new System.Windows.Forms.ColumnHeader();
            this.colLogMainIPA = new System.Windows.Forms.ColumnHeader();
            this.colLogBackup = new System.Windows.Forms.ColumnHeader();
            this.colLogBackupIPA = new System.Windows.Forms.ColumnHeader();
            this.btnMoreInfo = new System.Windows.Forms.Button();
            this.btnBackupInfo = new System.Windows.Forms.Button();
            this.btnSwitchOver = new System.Windows.Forms.Button();
            this.grpLog = new System.Windows.Forms.GroupBox();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.timerUpdate = new System.Windows.Forms.Timer(this.components);
            this.timerLog = new System.Windows.Forms.Timer(this.components);
            this.menuStrip.SuspendLayout();
            this.grpServer.SuspendLayout();
            this.grpLog.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuFile,
            this.menuView,
            this.menuHelp});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(674, 24);
            this.menuStrip.TabIndex = 0;
            // 
            // menuFile
            // 
            this.menuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuSetup,
            this.menuExit});
            this.menuFile.Name = "menuFile";
            this.menuFile.Text = "&File";
            // 
            // menuSetup
            // 
            this.menuSetup.Name = "menuSetup";
            this.menuSetup.Text = "&Setup...";
            this.menuSetup.Click += new System.EventHandler(this.menuSetup_Click);
            // 
            // menuExit
            // 
            this.menuExit.Name = "menuExit";
            this.menuExit.Text = "E&xit";
            this.menuExit.Click += new System.EventHandler(this.menuExit_Click);
            // 
            // menuView
            // 
            this.menuView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuLog});
            this.menuView.Name = "menuView";
            this.menuView.Text = "&View";
            // 
            // menuLog
            // 
            this.menuLog.Name = "menuLog";
            this.menuLog.Text = "Switch-over &log";
            this.menuLog.Click += new System.EventHandler(this.menuLog_Click);
            // 
            // menuHelp
            // 
            this.menuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuAbout});
            this.menuHelp.Name = "menuHelp";
            this.menuHelp.Text = "&Help";
            // 
            // menuAbout
            // 
            this.menuAbout.Name = "menuAbout";
            this.menuAbout.Text = "&About...";
            this.menuAbout.Click += new System.EventHandler(this.menuAbout_Click);
            // 
            // labUnit
            // 
            this.labUnit.Location = new System.Drawing.Point(12, 34);
            this.labUnit.Name = "labUnit";
            this.labUnit.Size = new System.Drawing.Size(80, 20);
            this.labUnit.TabIndex = 2;
            this.labUnit.Text = "Unit:";
            this.labUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboUnit
            // 
            this.comboUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboUnit.Location = new System.Drawing.Point(98, 33);
            this.comboUnit.Name = "comboUnit";
            this.comboUnit.Size = new System.Drawing.Size(250, 20);
            this.comboUnit.TabIndex = 3;
            this.comboUnit.SelectedIndexChanged += new System.EventHandler(this.comboUnit_SelectedIndexChanged);
            // 
            // grpServer
            // 
            this.grpServer.Controls.Add(this.labServerNameCap);
            this.grpServer.Controls.Add(this.labServerName);
            this.grpServer.Controls.Add(this.labAutoBackupCap);
            this.grpServer.Controls.Add(this.labAutoBackup);
            this.grpServer.Controls.Add(this.labMainStatusCap);
            this.grpServer.Controls.Add(this.labMainStatus);
            this.grpServer.Controls.Add(this.labBackupStatusCap);
            this.grpServer.Controls.Add(this.labBackupStatus);
            this.grpServer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grpServer.Location = new System.Drawing.Point(12, 60);
            this.grpServer.Name = "grpServer";
            this.grpServer.Size = new System.Drawing.Size(650, 66);
            this.grpServer.TabIndex = 4;
            this.grpServer.TabStop = false;
            this.grpServer.Text = "Server status";
            // 
            // labMain
            // 
            this.labMain.Location = new System.Drawing.Point(12, 132);
            this.labMain.Name = "labMain";
            this.labMain.Size = new System.Drawing.Size(300, 18);
            this.labMain.TabIndex = 5;
            // 
            // btnSwitchOver
            // 
            this.btnSwitchOver.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSwitchOver.Location = new System.Drawing.Point(506, 294);
            this.btnSwitchOver.Name = "btnSwitchOver";
            this.btnSwitchOver.Size = new System.Drawing.Size(75, 23);
            this.btnSwitchOver.TabIndex = 36;
            this.btnSwitchOver.Text = "Switch over";
            this.btnSwitchOver.UseVisualStyleBackColor = true;
            this.btnSwitchOver.Click += new System.EventHandler(this.btnSwitchOver_Click);
            // 
            // labBackup
            // 
            this.labBackup.Location = new System.Drawing.Point(12, 322);
            this.labBackup.Name = "labBackup";
            this.labBackup.Size = new System.Drawing.Size(300, 18);
            this.labBackup.TabIndex = 6;
            // 
            // labServerNameCap
            // 
            this.labServerNameCap.Location = new System.Drawing.Point(6, 18);
            this.labServerNameCap.Name = "labServerNameCap";
            this.labServerNameCap.Size = new System.Drawing.Size(110, 18);
            this.labServerNameCap.TabIndex = 7;
            // 
            // labServerName
            // 
            this.labServerName.Location = new System.Drawing.Point(120, 18);
            this.labServerName.Name = "labServerName";
            this.labServerName.Size = new System.Drawing.Size(200, 18);
            this.labServerName.TabIndex = 8;
            // 
            // labAutoBackupCap
            // 
            this.labAutoBackupCap.Location = new System.Drawing.Point(330, 18);
            this.labAutoBackupCap.Name = "labAutoBackupCap";
            this.labAutoBackupCap.Size = new System.Drawing.Size(110, 18);
            this.labAutoBackupCap.TabIndex = 9;
            // 
            // labAutoBackup
            // 
            this.labAutoBackup.Location = new System.Drawing.Point(444, 18);
            this.labAutoBackup.Name = "labAutoBackup";
            this.labAutoBackup.Size = new System.Drawing.Size(200, 18);
            this.labAutoBackup.TabIndex = 10;
            // 
            // labMainStatusCap
            // 
            this.labMainStatusCap.Location = new System.Drawing.Point(6, 40);
            this.labMainStatusCap.Name = "labMainStatusCap";
            this.labMainStatusCap.Size = new System.Drawing.Size(110, 18);
            this.labMainStatusCap.TabIndex = 11;
            // 
            // labMainStatus
            // 
            this.labMainStatus.Location = new System.Drawing.Point(120, 40);
            this.labMainStatus.Name = "labMainStatus";
            this.labMainStatus.Size = new System.Drawing.Size(200, 18);
            this.labMainStatus.TabIndex = 12;
            // 
            // labBackupStatusCap
            // 
            this.labBackupStatusCap.Location = new System.Drawing.Point(330, 40);
            this.labBackupStatusCap.Name = "labBackupStatusCap";
            this.labBackupStatusCap.Size = new System.Drawing.Size(110, 18);
            this.labBackupStatusCap.TabIndex = 13;
            // 
            // labBackupStatus
            // 
            this.labBackupStatus.Location = new System.Drawing.Point(444, 40);
            this.labBackupStatus.Name = "labBackupStatus";
            this.labBackupStatus.Size = new System.Drawing.Size(200, 18);
            this.labBackupStatus.TabIndex = 14;
            // 
            // labMain
            // 
            this.labMain.Location = new System.Drawing.Point(12, 132);
            this.labMain.Name = "labMain";
            this.labMain.Size = new System.Drawing.Size(300, 18);
            this.labMain.TabIndex = 15;
            this.labMain.Text = "Main recorders";
            // 
            // listMain
            // 
            this.listMain.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colMainID,
            this.colMainName,
            this.colMainIPA,
            this.colMainHealth,
            this.colMainStatus,
            this.colMainBackupID});
            this.listMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.listMain.FullRowSelect = true;
            this.listMain.HideSelection = false;
            this.listMain.Location = new System.Drawing.Point(12, 150);
            this.listMain.MultiSelect = false;
            this.listMain.Name = "listMain";
            this.listMain.Size = new System.Drawing.Size(650, 140);
            this.listMain.TabIndex = 16;
            this.listMain.UseCompatibleStateImageBehavior = false;
            this.listMain.View = System.Windows.Forms.View.Details;
            this.listMain.DoubleClick += new System.EventHandler(this.listMain_DoubleClick);
            // 
            // colMainID
            // 
            this.colMainID.Width = 50;
            // 
            // colMainName
            // 
            this.colMainName.Width = 160;
            // 
            // colMainIPA
            // 
            this.colMainIPA.Width = 120;
            // 
            // colMainHealth
            // 
            this.colMainHealth.Width = 80;
            // 
            // colMainStatus
            // 
            this.colMainStatus.Width = 90;
            // 
            // colMainBackupID
            // 
            this.colMainBackupID.Width = 80;
            // 
            // btnMoreInfo
            // 
            this.btnMoreInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMoreInfo.Location = new System.Drawing.Point(587, 294);
            this.btnMoreInfo.Name = "btnMoreInfo";
            this.btnMoreInfo.Size = new System.Drawing.Size(75, 23);
            this.btnMoreInfo.TabIndex = 17;
            this.btnMoreInfo.Text = "More info";
            this.btnMoreInfo.UseVisualStyleBackColor = true;
            this.btnMoreInfo.Click += new System.EventHandler(this.btnMoreInfo_Click);
            // 
            // labBackup
            // 
            this.labBackup.Location = new System.Drawing.Point(12, 322);
            this.labBackup.Name = "labBackup";
            this.labBackup.Size = new System.Drawing.Size(300, 18);
            this.labBackup.TabIndex = 18;
            this.labBackup.Text = "Backup recorders";
            // 
            // listBackup
            // 
            this.listBackup.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colBackupID,
            this.colBackupName,
            this.colBackupIPA,
            this.colBackupHealth,
            this.colBackupStatus});
            this.listBackup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.listBackup.FullRowSelect = true;
            this.listBackup.HideSelection = false;
            this.listBackup.Location = new System.Drawing.Point(12, 340);
            this.listBackup.MultiSelect = false;
            this.listBackup.Name = "listBackup";
            this.listBackup.Size = new System.Drawing.Size(650, 100);
            this.listBackup.TabIndex = 19;
            this.listBackup.UseCompatibleStateImageBehavior = false;
            this.listBackup.View = System.Windows.Forms.View.Details;
            this.listBackup.DoubleClick += new System.EventHandler(this.listBackup_DoubleClick);
            // 
            // colBackupID
            // 
            this.colBackupID.Width = 50;
            // 
            // colBackupName
            // 
            this.colBackupName.Width = 160;
            // 
            // colBackupIPA
            // 
            this.colBackupIPA.Width = 120;
            // 
            // colBackupHealth
            // 
            this.colBackupHealth.Width = 80;
            // 
            // colBackupStatus
            // 
            this.colBackupStatus.Width = 90;
            // 
            // btnBackupInfo
            // 
            this.btnBackupInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBackupInfo.Location = new System.Drawing.Point(587, 444);
            this.btnBackupInfo.Name = "btnBackupInfo";
            this.btnBackupInfo.Size = new System.Drawing.Size(75, 23);
            this.btnBackupInfo.TabIndex = 20;
            this.btnBackupInfo.Text = "Backup info";
            this.btnBackupInfo.UseVisualStyleBackColor = true;
            this.btnBackupInfo.Click += new System.EventHandler(this.btnBackupInfo_Click);
            // 
            // grpLog
            // 
            this.grpLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grpLog.Controls.Add(this.listLog);
            this.grpLog.Location = new System.Drawing.Point(12, 470);
            this.grpLog.Name = "grpLog";
            this.grpLog.Size = new System.Drawing.Size(650, 110);
            this.grpLog.TabIndex = 21;
            this.grpLog.TabStop = false;
            this.grpLog.Text = "Switch-over log";
            // 
            // listLog
            // 
            this.listLog.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colLogDate,
            this.colLogID,
            this.colLogMain,
            this.colLogMainIPA,
            this.colLogBackup,
            this.colLogBackupIPA});
            this.listLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.listLog.FullRowSelect = true;
            this.listLog.HideSelection = false;
            this.listLog.Location = new System.Drawing.Point(6, 18);
            this.listLog.MultiSelect = false;
            this.listLog.Name = "listLog";
            this.listLog.Size = new System.Drawing.Size(638, 86);
            this.listLog.TabIndex = 22;
            this.listLog.UseCompatibleStateImageBehavior = false;
            this.listLog.View = System.Windows.Forms.View.Details;
            // 
            // colLogDate
            // 
            this.colLogDate.Width = 140;
            // 
            // colLogID
            // 
            this.colLogID.Width = 40;
            // 
            // colLogMain
            // 
            this.colLogMain.Width = 120;
            // 
            // colLogMainIPA
            // 
            this.colLogMainIPA.Width = 100;
            // 
            // colLogBackup
            // 
            this.colLogBackup.Width = 120;
            // 
            // colLogBackupIPA
            // 
            this.colLogBackupIPA.Width = 100;
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 586);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(674, 22);
            // 
            // statusLabel
            // 
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Spring = true;
            this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // timerUpdate
            // 
            this.timerUpdate.Tick += new System.EventHandler(this.timerUpdate_Tick);
            // 
            // timerLog
            // 
            this.timerLog.Tick += new System.EventHandler(this.timerLog_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(674, 608);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.grpLog);
            this.Controls.Add(this.btnBackupInfo);
            this.Controls.Add(this.listBackup);
            this.Controls.Add(this.labBackup);
            this.Controls.Add(this.btnSwitchOver);
            this.Controls.Add(this.btnMoreInfo);
            this.Controls.Add(this.listMain);
            this.Controls.Add(this.labMain);
            this.Controls.Add(this.grpServer);
            this.Controls.Add(this.comboUnit);
            this.Controls.Add(this.labUnit);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "RDVRTool";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.grpServer.ResumeLayout(false);
            this.grpLog.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal System.Windows.Forms.MenuStrip menuStrip;
        internal System.Windows.Forms.ToolStripMenuItem menuFile;
        internal System.Windows.Forms.ToolStripMenuItem menuSetup;
        internal System.Windows.Forms.ToolStripMenuItem menuExit;
        internal System.Windows.Forms.ToolStripMenuItem menuView;
        internal System.Windows.Forms.ToolStripMenuItem menuLog;
        internal System.Windows.Forms.ToolStripMenuItem menuHelp;
        internal System.Windows.Forms.ToolStripMenuItem menuAbout;
        internal System.Windows.Forms.Label labUnit;
        internal System.Windows.Forms.ComboBox comboUnit;
        internal System.Windows.Forms.GroupBox grpServer;
        internal System.Windows.Forms.Label labMain;
        internal System.Windows.Forms.Label labBackup;
        internal System.Windows.Forms.Label labServerNameCap;
        internal System.Windows.Forms.Label labServerName;
        internal System.Windows.Forms.Label labAutoBackupCap;
        internal System.Windows.Forms.Label labAutoBackup;
        internal System.Windows.Forms.Label labMainStatusCap;
        internal System.Windows.Forms.Label labMainStatus;
        internal System.Windows.Forms.Label labBackupStatusCap;
        internal System.Windows.Forms.Label labBackupStatus;
        internal System.Windows.Forms.ListView listMain;
        internal System.Windows.Forms.ListView listBackup;
        internal System.Windows.Forms.ListView listLog;
        internal System.Windows.Forms.ColumnHeader colMainID;
        internal System.Windows.Forms.ColumnHeader colMainName;
        internal System.Windows.Forms.ColumnHeader colMainIPA;
        internal System.Windows.Forms.ColumnHeader colMainHealth;
        internal System.Windows.Forms.ColumnHeader colMainStatus;
        internal System.Windows.Forms.ColumnHeader colMainBackupID;
        internal System.Windows.Forms.ColumnHeader colBackupID;
        internal System.Windows.Forms.ColumnHeader colBackupName;
        internal System.Windows.Forms.ColumnHeader colBackupIPA;
        internal System.Windows.Forms.ColumnHeader colBackupHealth;
        internal System.Windows.Forms.ColumnHeader colBackupStatus;
        internal System.Windows.Forms.ColumnHeader colLogDate;
        internal System.Windows.Forms.ColumnHeader colLogID;
        internal System.Windows.Forms.ColumnHeader colLogMain;
        internal System.Windows.Forms.ColumnHeader colLogMainIPA;
        internal System.Windows.Forms.ColumnHeader colLogBackup;
        internal System.Windows.Forms.ColumnHeader colLogBackupIPA;
        internal System.Windows.Forms.Button btnMoreInfo;
        internal System.Windows.Forms.Button btnBackupInfo;
        internal System.Windows.Forms.Button btnSwitchOver;
        internal System.Windows.Forms.GroupBox grpLog;
        internal System.Windows.Forms.StatusStrip statusStrip;
        internal System.Windows.Forms.ToolStripStatusLabel statusLabel;
        internal System.Windows.Forms.Timer timerUpdate;
        internal System.Windows.Forms.Timer timerLog;
    }
}
