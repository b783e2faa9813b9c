/*
 * Keeps a window that watches the main and backup recorders of a chosen unit. It reads them from a
 * server through XMLRClientIF, and it sends a switch-over request by writing an XML file and
 * uploading it by FTP. The constructor reads the settings and puts the words of the chosen
 * language on the controls. Load then starts two timers: one refreshes the unit list, server
 * status and recorder lists, and the other refreshes the switch-over log. Setup can change the
 * settings, and it then reloads the words and restarts both timers. The shared field m_strErrorOf
 * lets each update clear only the error it caused itself from the status line.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Linq;

namespace RDVRTool
{
    /// <summary>
    /// Keys of MainForm.wordDictionary. formMoreInfo reads entries 32 to 56.
    /// </summary>
    public enum WORDKEY
    {
        /// <summary>
        /// Each member's number is its int key in wordDictionary, which other forms index by
        /// number. Renumbering a member therefore changes what those forms read.
        /// </summary>
        ENGLISH = 0,
        CHINESE = 1,
        PRODUCT_NAME = 2,
        MENU_FILE = 3,
        MENU_SETUP = 4,
        MENU_EXIT = 5,
        MENU_HELP = 6,
        MENU_ABOUT = 7,
        MENU_VIEW = 8,
        MENU_LOG = 9,
        UNIT = 10,
        SERVER_STATUS = 11,
        SERVER_NAME = 12,
        MAIN_STATUS = 13,
        BACKUP_STATUS = 14,
        AUTO_BACKUP = 15,
        MAIN_RECORDERS = 16,
        BACKUP_RECORDERS = 17,
        SWITCHOVER_LOG = 18,
        COL_ID = 19,
        COL_NAME = 20,
        COL_IPA = 21,
        COL_HEALTH = 22,
        COL_STATUS = 23,
        COL_BACKUP_ID = 24,
        COL_DATE = 25,
        COL_MAIN = 26,
        COL_BACKUP = 27,
        MOREINFO = 28,
        BACKUPINFO = 29,
        SWITCHOVER = 30,
        SWITCHOVER_SENT = 31,
        /// <summary>
        /// Values after 31 have gaps. Only the numbers listed here get a word, so a key in a gap
        /// has no entry in wordDictionary.
        /// </summary>
        MOREINFO_TITLE = 32,
        SWITCHOVER_TITLE = 34,
        ACTIVE = 40,
        STANDBY = 41,
        OK = 55,
        NG = 56,
    }

    public partial class MainForm : Form
    {
        /// <summary>
        /// Each word in English (index 0) and Chinese (index 1), the order of cRegistry.lang_id.
        /// </summary>
        private static readonly Dictionary<WORDKEY, string[]> s_words = new Dictionary<WORDKEY, string[]>
        {
            { WORDKEY.ENGLISH, new string[] { "English", "英语" } },
            { WORDKEY.CHINESE, new string[] { "Chinese", "中文" } },
            { WORDKEY.PRODUCT_NAME, new string[] { "ASC970 Backup Operation Monitor", "ASC970 备份运行监视器" } },
            { WORDKEY.MENU_FILE, new string[] { "&File", "文件(&F)" } },
            { WORDKEY.MENU_SETUP, new string[] { "&Setup...", "设置(&S)..." } },
            { WORDKEY.MENU_EXIT, new string[] { "E&xit", "退出(&X)" } },
            { WORDKEY.MENU_HELP, new string[] { "&Help", "帮助(&H)" } },
            { WORDKEY.MENU_ABOUT, new string[] { "&About...", "关于(&A)..." } },
            { WORDKEY.MENU_VIEW, new string[] { "&View", "查看(&V)" } },
            { WORDKEY.MENU_LOG, new string[] { "Switch-over &log", "切换日志(&L)" } },
            { WORDKEY.UNIT, new string[] { "Unit:", "单元:" } },
            { WORDKEY.SERVER_STATUS, new string[] { "Server status", "服务器状态" } },
            { WORDKEY.SERVER_NAME, new string[] { "Name:", "名称:" } },
            { WORDKEY.MAIN_STATUS, new string[] { "Main:", "主:" } },
            { WORDKEY.BACKUP_STATUS, new string[] { "Backup:", "备份:" } },
            { WORDKEY.AUTO_BACKUP, new string[] { "Auto backup:", "自动备份:" } },
            { WORDKEY.MAIN_RECORDERS, new string[] { "Main recorders", "主录像机" } },
            { WORDKEY.BACKUP_RECORDERS, new string[] { "Backup recorders", "备份录像机" } },
            { WORDKEY.SWITCHOVER_LOG, new string[] { "Switch-over log", "切换日志" } },
            { WORDKEY.COL_ID, new string[] { "ID", "ID" } },
            { WORDKEY.COL_NAME, new string[] { "Name", "名称" } },
            { WORDKEY.COL_IPA, new string[] { "IP address", "IP地址" } },
            { WORDKEY.COL_HEALTH, new string[] { "Health", "健康状态" } },
            { WORDKEY.COL_STATUS, new string[] { "Status", "状态" } },
            { WORDKEY.COL_BACKUP_ID, new string[] { "Backup ID", "备份ID" } },
            { WORDKEY.COL_DATE, new string[] { "Date", "日期" } },
            { WORDKEY.COL_MAIN, new string[] { "Main", "主" } },
            { WORDKEY.COL_BACKUP, new string[] { "Backup", "备份" } },
            { WORDKEY.MOREINFO, new string[] { "More info", "详细" } },
            { WORDKEY.BACKUPINFO, new string[] { "Backup info", "备份详细" } },
            { WORDKEY.SWITCHOVER, new string[] { "Switch over", "切换" } },
            { WORDKEY.SWITCHOVER_SENT, new string[] { "Switch-over request sent.", "切换请求已发送。" } },
            { WORDKEY.MOREINFO_TITLE, new string[] { "Get more information", "详细信息" } },
            { WORDKEY.SWITCHOVER_TITLE, new string[] { "Switch over", "切换" } },
            { WORDKEY.ACTIVE, new string[] { "ACTIVE", "运行" } },
            { WORDKEY.STANDBY, new string[] { "STANDBY", "待机" } },
            { WORDKEY.OK, new string[] { "OK", "正常" } },
            { WORDKEY.NG, new string[] { "NG", "异常" } },
        };

        /// <summary>
        /// Keyed by the int value of WORDKEY so that other forms can read it by number. LoadWords
        /// refills it and the window texts with the current language.
        /// </summary>
        public Dictionary<int, string> wordDictionary = new Dictionary<int, string>();
        public readonly int NO_PRODUCT_NAME = (int)WORDKEY.PRODUCT_NAME;
        public string m_strLog = "";
        public logOutput m_logFile = new logOutput();

        internal cRegistry m_cRegistry;
        internal XMLRClientIF m_xmlClient = new XMLRClientIF();

        /// <summary>
        /// Set while UpdateView refills the unit list, so that the refill is not taken for a
        /// choice of unit.
        /// </summary>
        private bool m_bFillingUnits;

        /// <summary>
        /// The update (UpdateView or UpdateLog) whose error the status line shows, or null.
        /// </summary>
        private string m_strErrorOf;

        public MainForm()
        {
            InitializeComponent();
            m_cRegistry = new cRegistry();
            Icon = Properties.Resources.ASC970_multi;
            // Restores the place and size saved by MainForm_FormClosed. Location only takes effect
            // because StartPosition is Manual.
            Location = Properties.Settings.Default.MyLocation;
            ClientSize = Properties.Settings.Default.MyClientSize;
            // Must follow InitializeComponent, because it writes control texts, and the cRegistry
            // constructor, because it reads the language setting.
            LoadWords();
        }

        /// <summary>
        /// Fills wordDictionary in the language of the settings and puts the words on the window.
        /// </summary>
        private void LoadWords()
        {
            // Any language setting other than Chinese falls back to index 0, English.
            int nLang = (m_cRegistry.m_env.nLanguage == (int)cRegistry.lang_id.Chinese) ? 1 : 0;
            // Clearing first lets a second call, after Setup, replace every word with the new
            // language.
            wordDictionary.Clear();
            foreach (KeyValuePair<WORDKEY, string[]> word in s_words)
            {
                wordDictionary[(int)word.Key] = word.Value[nLang];
            }

            Text = wordDictionary[NO_PRODUCT_NAME];
            menuFile.Text = wordDictionary[(int)WORDKEY.MENU_FILE];
            menuSetup.Text = wordDictionary[(int)WORDKEY.MENU_SETUP];
            menuExit.Text = wordDictionary[(int)WORDKEY.MENU_EXIT];
            menuHelp.Text = wordDictionary[(int)WORDKEY.MENU_HELP];
            menuAbout.Text = wordDictionary[(int)WORDKEY.MENU_ABOUT];
            menuView.Text = wordDictionary[(int)WORDKEY.MENU_VIEW];
            menuLog.Text = wordDictionary[(int)WORDKEY.MENU_LOG];
            labUnit.Text = wordDictionary[(int)WORDKEY.UNIT];
            grpServer.Text = wordDictionary[(int)WORDKEY.SERVER_STATUS];
            labServerNameCap.Text = wordDictionary[(int)WORDKEY.SERVER_NAME];
            labMainStatusCap.Text = wordDictionary[(int)WORDKEY.MAIN_STATUS];
            labBackupStatusCap.Text = wordDictionary[(int)WORDKEY.BACKUP_STATUS];
            labAutoBackupCap.Text = wordDictionary[(int)WORDKEY.AUTO_BACKUP];
            labMain.Text = wordDictionary[(int)WORDKEY.MAIN_RECORDERS];
            labBackup.Text = wordDictionary[(int)WORDKEY.BACKUP_RECORDERS];
            grpLog.Text = wordDictionary[(int)WORDKEY.SWITCHOVER_LOG];
            btnMoreInfo.Text = wordDictionary[(int)WORDKEY.MOREINFO];
            btnBackupInfo.Text = wordDictionary[(int)WORDKEY.BACKUPINFO];
            btnSwitchOver.Text = wordDictionary[(int)WORDKEY.SWITCHOVER];
            WORDKEY[] mainColumns = { WORDKEY.COL_ID, WORDKEY.COL_NAME, WORDKEY.COL_IPA, WORDKEY.COL_HEALTH, WORDKEY.COL_STATUS, WORDKEY.COL_BACKUP_ID };
            // The log list has two IP columns, so COL_IPA appears twice: once for the main
            // recorder and once for the backup.
            WORDKEY[] logColumns = { WORDKEY.COL_DATE, WORDKEY.COL_ID, WORDKEY.COL_MAIN, WORDKEY.COL_IPA, WORDKEY.COL_BACKUP, WORDKEY.COL_IPA };
            // The loop runs over six columns, which is the count in listMain and listLog.
            for (int i = 0; i < mainColumns.Length; i++)
            {
                listMain.Columns[i].Text = wordDictionary[(int)mainColumns[i]];
                listLog.Columns[i].Text = wordDictionary[(int)logColumns[i]];
                // listBackup has only five columns, so the sixth title (Backup ID) is skipped for
                // it.
                if (i < listBackup.Columns.Count)
                {
                    listBackup.Columns[i].Text = wordDictionary[(int)mainColumns[i]];
                }
            }
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            menuLog.Checked = (m_cRegistry.m_nLogVisible != 0);
            grpLog.Visible = menuLog.Checked;
            // Monitoring starts on Load rather than in the constructor, so the first requests run
            // once the window exists.
            StartMonitor();
        }

        /// <summary>
        /// Aims the client at the server of the settings, updates every view at once and then
        /// every interval.
        /// </summary>
        private void StartMonitor()
        {
            m_xmlClient.m_strTargetIPaddr = m_cRegistry.m_env.strTargetIPA;
            m_xmlClient.m_nPortNo = m_cRegistry.m_env.nPort;
            // The settings are in seconds, for example 5 gives 5000 ms. Timer.Interval accepts
            // only values above zero, so each setting must be at least 1.
            timerUpdate.Interval = m_cRegistry.m_env.nUpdateInterval * 1000;
            timerLog.Interval = m_cRegistry.m_env.nLogInterval * 1000;
            // Both views update at once, so the window shows data before the first tick.
            UpdateView();
            UpdateLog();
            timerUpdate.Start();
            timerLog.Start();
        }

        /// <summary>
        /// Puts the client's last error, met by the given update, into the status line and the log.
        /// </summary>
        private void ShowError(string strUpdate)
        {
            // Remembers which update failed, so that only that update's later success clears the
            // line.
            m_strErrorOf = strUpdate;
            statusLabel.Text = m_xmlClient.strErrMessage;
            m_logFile.OutputLog(m_xmlClient.strErrMessage, LogLevel.NORMAL);
        }

        /// <summary>
        /// Empties the status line when it shows an error of the given update, which has now
        /// succeeded.
        /// </summary>
        private void ClearError(string strUpdate)
        {
            // If UpdateView's error is shown and UpdateLog then succeeds, the strings differ and
            // the message stays until UpdateView itself succeeds.
            if (m_strErrorOf == strUpdate)
            {
                m_strErrorOf = null;
                statusLabel.Text = "";
            }
        }

        /// <summary>
        /// Refills the unit list, keeping the selected unit, then the views of that unit; a unit
        /// list that cannot be read is emptied.
        /// </summary>
        private void UpdateView()
        {
            List<Satellite> listSatellite = new List<Satellite>();
            // Zero means success. On failure, the list is still bound below, so the combo shows
            // whatever the call left in it.
            bool bRead = (m_xmlClient.GetSatellite(ref listSatellite) == 0);
            if (!bRead)
            {
                ShowError(nameof(UpdateView));
            }

            Satellite selected = comboUnit.SelectedItem as Satellite;
            // Matches by unit ID because the new list holds new objects, and selecting the old
            // object would find nothing. If there is no match, the binding's own selection stands.
            Satellite kept = (selected == null) ? null : listSatellite.Find(unit => unit.strUnitID == selected.strUnitID);
            // Setting DataSource raises SelectedIndexChanged. The flag makes that handler skip its
            // request, so UpdateUnit runs only once, below.
            m_bFillingUnits = true;
            comboUnit.DataSource = listSatellite;
            comboUnit.DisplayMember = "strUnitIDName";
            if (kept != null)
            {
                comboUnit.SelectedItem = kept;
            }
            m_bFillingUnits = false;
            // UpdateUnit comes first so that it runs even when the unit list failed. The error
            // clears only when both the list and the unit were read.
            if (UpdateUnit() && bRead)
            {
                ClearError(nameof(UpdateView));
            }
        }

        /// <summary>
        /// Fills the server status and the recorder lists of the selected unit; those that cannot
        /// be read, or all when no unit is selected, are emptied. Returns false when a request
        /// failed.
        /// </summary>
        private bool UpdateUnit()
        {
            Satellite unit = comboUnit.SelectedItem as Satellite;
            ServerStatus serverStatus = new ServerStatus();
            List<Redundant> listMainNDR = new List<Redundant>();
            List<Redundant> listBackupNDR = new List<Redundant>();
            bool bRead = true;
            if (unit != null)
            {
                // The unit ID must be a decimal integer, or int.Parse throws here.
                int nUnitID = int.Parse(unit.strUnitID);
                // Both requests are tried even if the first fails, and each failure is reported
                // under UpdateView, the update whose status line it shares.
                if (m_xmlClient.GetServerStatus(nUnitID, ref serverStatus) != 0)
                {
                    bRead = false;
                    ShowError(nameof(UpdateView));
                }
                if (m_xmlClient.GetRedundantStatus(nUnitID, ref listMainNDR, ref listBackupNDR) != 0)
                {
                    bRead = false;
                    ShowError(nameof(UpdateView));
                }
            }
            // With no unit, or a failed request, the labels show the fields of a fresh
            // ServerStatus.
            labServerName.Text = serverStatus.strName;
            labMainStatus.Text = serverStatus.strMainStatus;
            labBackupStatus.Text = serverStatus.strBackupStatus;
            labAutoBackup.Text = serverStatus.strAutoBackupMode;

            listMain.Items.Clear();
            foreach (Redundant main in listMainNDR)
            {
                // A main recorder is paired with the first backup whose logical ID equals its
                // backup ID. If none matches, the backup half of the row is left empty.
                RedundantNDR row = MakeRow(main, listBackupNDR.Find(backup => backup.strLID == main.strBackupID));
                // The cell order follows listMain's columns: ID, name, IP, health, status, backup
                // ID.
                ListViewItem item = new ListViewItem(new string[] { row.strMainLID, row.strMainName, row.strMainIPA, row.strMainStHealth, row.strMainStName, row.strMainBackupID });
                // The Tag keeps the whole row, which ShowMoreInfo hands to the dialog.
                item.Tag = row;
                listMain.Items.Add(item);
            }
            listBackup.Items.Clear();
            foreach (Redundant backup in listBackupNDR)
            {
                // Backup rows carry no main recorder, so their main fields keep their defaults.
                RedundantNDR row = MakeRow(null, backup);
                ListViewItem item = new ListViewItem(new string[] { row.strBackupLID, row.strBackupName, row.strBackupIPA, row.strBackupStHealth, row.strBackupStName });
                item.Tag = row;
                listBackup.Items.Add(item);
            }
            return bRead;
        }

        /// <summary>
        /// A row of the recorder lists: a main recorder with its backup, either may be null.
        /// </summary>
        private static RedundantNDR MakeRow(Redundant main, Redundant backup)
        {
            // Copies only the halves that are given. A null side leaves those fields as
            // RedundantNDR sets them.
            RedundantNDR row = new RedundantNDR();
            if (main != null)
            {
                row.strMainLID = main.strLID;
                row.strMainIPA = main.strIPA;
                row.strMainName = main.strName;
                row.strMainHealth = main.strHealth;
                row.strMainStatus = main.strStatus;
                row.strMainSetStName = main.strStatus;
                row.strMainSetStHealth = main.strHealth;
                row.strMainBackupID = main.strBackupID;
            }
            if (backup != null)
            {
                row.strBackupLID = backup.strLID;
                row.strBackupIPA = backup.strIPA;
                row.strBackupName = backup.strName;
                row.strBackupHealth = backup.strHealth;
                row.strBackupStatus = backup.strStatus;
                row.strBackupSetStName = backup.strStatus;
                row.strBackupSetStHealth = backup.strHealth;
            }
            return row;
        }

        private void UpdateLog()
        {
            List<Log> listLogData = new List<Log>();
            // A failed read still clears the list below, leaving it empty or holding what the call
            // put into listLogData.
            if (m_xmlClient.GetSwitchLog(ref listLogData) != 0)
            {
                ShowError(nameof(UpdateLog));
            }
            else
            {
                ClearError(nameof(UpdateLog));
            }

            listLog.Items.Clear();
            foreach (Log log in listLogData)
            {
                // Rows keep the order the server returned. The cells match listLog's columns:
                // date, ID, main name, main IP, backup name, backup IP.
                listLog.Items.Add(new ListViewItem(new string[] { log.strDate, log.strID, log.strMainName, log.strMainIPA, log.strBackupName, log.strBackupIPA }));
            }
        }

        private void timerUpdate_Tick(object sender, EventArgs e)
        {
            UpdateView();
        }

        private void timerLog_Tick(object sender, EventArgs e)
        {
            UpdateLog();
        }

        private void comboUnit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips the change that UpdateView's refill causes, because UpdateView calls
            // UpdateUnit itself afterwards.
            if (!m_bFillingUnits && UpdateUnit())
            {
                ClearError(nameof(UpdateView));
            }
        }

        private void menuLog_Click(object sender, EventArgs e)
        {
            menuLog.Checked = !menuLog.Checked;
            grpLog.Visible = menuLog.Checked;
            m_cRegistry.m_nLogVisible = menuLog.Checked ? 1 : 0;
            // Saves only the log-visibility value, which MainForm_Load reads at the next start.
            m_cRegistry.WriteReg(cRegistry.FLAG_LOGVISIBLE);
        }

        /// <summary>
        /// Shows formMoreInfo in the given mode for the selected row of the list; a confirmed
        /// switch-over is sent to the server.
        /// </summary>
        private void ShowMoreInfo(ListView list, formMoreInfo.FormMode eMode)
        {
            // Does nothing when no row is selected. listMain and listBackup allow one selection
            // only, so item 0 is the selected row.
            if (list.SelectedItems.Count == 0)
            {
                return;
            }
            using (formMoreInfo dlg = new formMoreInfo(this))
            {
                dlg.nMode = (int)eMode;
                dlg._data = (RedundantNDR)list.SelectedItems[0].Tag;
                // Only the switch-over mode sends anything, and only when the dialog closes with
                // OK. The other modes just show the row.
                if (dlg.ShowDialog(this) == DialogResult.OK && eMode == formMoreInfo.FormMode.SwitchOver)
                {
                    // Passes the dialog's row and action mode, which are read after the dialog
                    // closes but before it is disposed.
                    SendSwitchOver(dlg._data, dlg.m_nActionMode);
                }
            }
        }

        /// <summary>
        /// Writes SwitchOver.xml for the row into the xml folder and uploads it to the server by
        /// FTP, then shows the outcome and updates the views.
        /// </summary>
        private void SendSwitchOver(RedundantNDR row, int nActionMode)
        {
            // For example, LogicalID "3", BackupID "7" and action 1 give <SwitchOver LogicalID="3"
            // BackupID="7" Action="1" />. A missing backup ID is written as an empty attribute.
            XElement request = new XElement("SwitchOver",
                new XAttribute("LogicalID", row.strMainLID),
                new XAttribute("BackupID", row.strMainBackupID ?? ""),
                new XAttribute("Action", nActionMode));
            // The folder and file name together make the same path that is uploaded below.
            XMLRClientIF.writeLocalFile(Application.StartupPath + @"\xml", @"\SwitchOver.xml", request.ToString());

            FtpClientClass ftp = new FtpClientClass(m_cRegistry.m_env.strTargetIPA, "admin", "<ftp-password>");
            // A true result means the upload succeeded. Otherwise the client's last status text is
            // shown instead.
            if (ftp.UploadFile(Application.StartupPath + @"\xml\SwitchOver.xml", "SwitchOver.xml"))
            {
                statusLabel.Text = wordDictionary[(int)WORDKEY.SWITCHOVER_SENT];
            }
            else
            {
                statusLabel.Text = ftp._lastStatusDesc;
            }
            // The outcome is no update's error: an update that succeeds leaves it shown.
            m_strErrorOf = null;
            // The outcome goes to the log file as well. The views then refresh at once rather than
            // waiting for the timers.
            m_logFile.OutputLog(statusLabel.Text, LogLevel.NORMAL);
            UpdateView();
            UpdateLog();
        }

        private void btnSwitchOver_Click(object sender, EventArgs e)
        {
            // Switch-over is reached only through this button. Double-clicking a main row opens
            // the information mode instead.
            ShowMoreInfo(listMain, formMoreInfo.FormMode.SwitchOver);
        }

        private void btnMoreInfo_Click(object sender, EventArgs e)
        {
            ShowMoreInfo(listMain, formMoreInfo.FormMode.GetMoreInfo);
        }

        private void btnBackupInfo_Click(object sender, EventArgs e)
        {
            ShowMoreInfo(listBackup, formMoreInfo.FormMode.BackupInfo);
        }

        private void listMain_DoubleClick(object sender, EventArgs e)
        {
            ShowMoreInfo(listMain, formMoreInfo.FormMode.GetMoreInfo);
        }

        private void listBackup_DoubleClick(object sender, EventArgs e)
        {
            ShowMoreInfo(listBackup, formMoreInfo.FormMode.BackupInfo);
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Saves the window's place and size, which the constructor restores at the next start.
            Properties.Settings.Default.MyLocation = Location;
            Properties.Settings.Default.MyClientSize = ClientSize;
            Properties.Settings.Default.Save();
        }

        private void menuSetup_Click(object sender, EventArgs e)
        {
            using (formSetup dlg = new formSetup(this))
            {
                // The dialog edits a copy of the settings, so Cancel leaves m_env unchanged.
                dlg.m_bindSetup = new Setup(m_cRegistry.m_env);
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // On OK, every setting is written, the words are reloaded for a new language,
                    // and StartMonitor aims the client at the new server and sets the new
                    // intervals.
                    m_cRegistry.m_env = dlg.m_bindSetup;
                    m_cRegistry.WriteReg(cRegistry.FLAG_MASK);
                    LoadWords();
                    StartMonitor();
                }
            }
        }

        private void menuAbout_Click(object sender, EventArgs e)
        {
            using (formAbout dlg = new formAbout(this))
            {
                dlg.ShowDialog(this);
            }
        }

        private void menuExit_Click(object sender, EventArgs e)
        {
            // Close raises FormClosed, so leaving by this menu also saves the window's place and
            // size.
            Close();
        }
    }
}
