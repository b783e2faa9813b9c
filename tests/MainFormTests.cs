/*
 * Drives the main window and its dialogs against a local R-Server shared by the class, writing
 * settings aimed at that server at the start of each test. Dialog tests open a dialog through a
 * menu item or button and answer it with Dialogs.Answer from inside its modal loop, then check
 * both the form's settings in memory and a new cRegistry read back from the registry. Other tests
 * show the window so its first update runs, then check the unit list, labels and list views filled
 * from the server's reply files, the status line when requests fail, and the request file that a
 * switch-over uploads over FTP.
 */
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Win32;
using RDVRTool;
using Xunit;

namespace Tests
{
    public class MainFormTests : IClassFixture<RServerFixture>
    {
        private readonly RServerFixture m_server;

        public MainFormTests(RServerFixture server)
        {
            m_server = server;
        }

        [Fact]
        public void SetupOkStoresChosenValuesAndLanguage()
        {
            // Rewriting the settings key first keeps values saved by earlier tests from carrying
            // over.
            Dialogs.AimSettingsAt(m_server.Port);
            using (MainForm main = new MainForm())
            {
                object[] items = null;
                Dialogs.Answer<formSetup>(dlg =>
                {
                    // Items are copied inside the callback, while the dialog is still open.
                    items = new object[dlg.comboLang.Items.Count];
                    dlg.comboLang.Items.CopyTo(items, 0);
                    dlg.textIPA.Text = "127.0.0.1";
                    dlg.textUpdateNDRlist.Text = "45";
                    dlg.comboLang.SelectedIndex = 1;
                    // Setting Text in code raises no Validating or Validated events;
                    // ValidateChildren raises them, so any handler that checks or copies the
                    // fields runs before OK.
                    dlg.ValidateChildren();
                    dlg.btnOK.PerformClick();
                }, () => main.menuSetup.PerformClick());

                // The list order fixes the index: SelectedIndex 1 above is Chinese, matching
                // cRegistry.lang_id.Chinese.
                Assert.Equal(new object[] { "English", "Chinese" }, items);
                Assert.Equal("127.0.0.1", main.m_cRegistry.m_env.strTargetIPA);
                Assert.Equal(45, main.m_cRegistry.m_env.nUpdateInterval);
                Assert.Equal((int)cRegistry.lang_id.Chinese, main.m_cRegistry.m_env.nLanguage);
                // The word table is reloaded in the chosen language as soon as OK is pressed.
                Assert.Equal("中文", main.wordDictionary[(int)WORDKEY.CHINESE]);
            }
            // A new cRegistry reads the registry again, showing that OK saved the values and did
            // not only change the form's copy.
            cRegistry saved = new cRegistry();
            Assert.Equal("127.0.0.1", saved.m_env.strTargetIPA);
            Assert.Equal(45, saved.m_env.nUpdateInterval);
            Assert.Equal(1, saved.m_env.nLanguage);
        }

        [Fact]
        public void SetupCancelKeepsSettings()
        {
            Dialogs.AimSettingsAt(m_server.Port);
            using (MainForm main = new MainForm())
            {
                Dialogs.Answer<formSetup>(dlg =>
                {
                    // The edited address must be dropped both in memory and in the registry when
                    // the dialog is cancelled.
                    dlg.textIPA.Text = "10.0.0.1";
                    dlg.ValidateChildren();
                    dlg.btnCancel.PerformClick();
                }, () => main.menuSetup.PerformClick());

                Assert.Equal("127.0.0.1", main.m_cRegistry.m_env.strTargetIPA);
            }
            Assert.Equal("127.0.0.1", new cRegistry().m_env.strTargetIPA);
        }

        [Fact]
        public void ProgramStartsWithMainWindow()
        {
            Dialogs.AimSettingsAt(m_server.Port);
            Assert.Equal("ASC970 Backup Operation Monitor", Dialogs.RunProgram());
        }

        [Fact]
        public void AboutShowsProductNameAndVersion()
        {
            Dialogs.AimSettingsAt(m_server.Port);
            // Running the program first makes RDVRTool the process's entry assembly; the About
            // dialog below is then opened from a new MainForm in that state.
            Dialogs.RunProgram();
            using (MainForm main = new MainForm())
            {
                string name = null, version = null;
                Dialogs.Answer<formAbout>(dlg =>
                {
                    name = Dialogs.Find<Label>(dlg, "labProductName").Text;
                    version = Dialogs.Find<Label>(dlg, "labVersion").Text;
                    dlg.btnOK.PerformClick();
                }, () => main.menuAbout.PerformClick());

                Assert.Equal(main.wordDictionary[main.NO_PRODUCT_NAME], name);
                Assert.Equal("v1.0.0", version);
            }
        }
    
        [Fact]
        public void MainWindowShowsUnitsRecordersStatusAndLog()
        {
            Dialogs.AimSettingsAt(m_server.Port);
            using (MainForm main = new MainForm())
            {
                // Intervals of one second, set before Show, let both refreshes come round within
                // the 2.5 s wait below.
                main.m_cRegistry.m_env.nUpdateInterval = 1;
                main.m_cRegistry.m_env.nLogInterval = 1;
                // Show runs the first update before it returns, so the views are already filled on
                // the next line.
                main.Show();
                Assert.Equal(2, main.comboUnit.Items.Count);
                Assert.Equal("North server", main.labServerName.Text);
                // Row returns every column of a row, ID first, as sent for unit 1 in the server's
                // reply files.
                Assert.Equal(new[] { "1", "North gate", "192.0.2.101", "OK", "ACTIVE", "11" }, Row(main.listMain, 0));
                Assert.Equal(2, main.listMain.Items.Count);
                Assert.Equal(new[] { "11", "North backup", "192.0.2.111", "OK", "STANDBY" }, Row(main.listBackup, 0));
                Assert.Equal(2, main.listLog.Items.Count);
                Assert.Equal("South gate", main.listLog.Items[0].SubItems[2].Text);

                // Choosing another unit reloads the server name and both recorder lists for that
                // unit.
                main.comboUnit.SelectedIndex = 1;
                Assert.Equal("South server", main.labServerName.Text);
                Assert.Equal(new[] { "3", "South gate", "192.0.2.201", "NG", "STANDBY", "21" }, Row(main.listMain, 0));
                Assert.Equal(2, main.listBackup.Items.Count);

                // The timers refill the views, keeping the chosen unit.
                main.listMain.Items.Clear();
                main.listLog.Items.Clear();
                Stopwatch watch = Stopwatch.StartNew();
                // WinForms timers fire only while this thread pumps messages; DoEvents in the loop
                // lets them run, which Thread.Sleep alone would not.
                while (watch.ElapsedMilliseconds < 2500)
                {
                    Application.DoEvents();
                    Thread.Sleep(50);
                }
                Assert.Equal(1, main.comboUnit.SelectedIndex);
                // The refill kept index 1, so unit 2's single main row, ID "3", is back.
                Assert.Equal("3", ((ListViewItem)Assert.Single(main.listMain.Items)).Text);
                Assert.Equal(2, main.listLog.Items.Count);

                Assert.False(main.grpLog.Visible);
                main.menuLog.PerformClick();
                Assert.True(main.grpLog.Visible);
                // The log menu item toggles the log group and writes the choice to the registry at
                // once.
                Assert.Equal(1, new cRegistry().m_nLogVisible);
            }
        }

        [Fact]
        public void MainWindowReportsAFailedUpdate()
        {
            // With nothing listening, the first update fails; the status line shows the message
            // naming GetSwitchLog and the views stay empty.
            Dialogs.AimSettingsAt(Dialogs.ClosedPort());
            using (MainForm main = new MainForm())
            {
                main.Show();
                Assert.Equal("GetSwitchLog:GetRedundantCIF err", main.statusLabel.Text);
                Assert.Empty(main.comboUnit.Items);
                Assert.Empty(main.listMain.Items);
            }
        }

        [Fact]
        public void ViewsWhoseRequestFailsAreEmptied()
        {
            // A copy of the fixture's replies, with Satellite.xml rewritten to add unit 9, for
            // which no reply file exists, so requests for that unit fail.
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            foreach (string file in Directory.GetFiles(m_server.DataFolder))
            {
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
            }
            File.WriteAllText(Path.Combine(folder, "Satellite.xml"), "<Satellite><Unit UnitID=\"1\" UnitName=\"North\"/><Unit UnitID=\"9\" UnitName=\"Harbour\"/></Satellite>");
            // A second server on its own port serves the copy, leaving the class fixture
            // untouched.
            using (RServerFixture server = new RServerFixture(folder))
            {
                Dialogs.AimSettingsAt(server.Port);
                using (MainForm main = new MainForm())
                {
                    main.Show();
                    // A failed request for unit 9 empties every label and list instead of leaving
                    // the previous unit's data in view.
                    main.comboUnit.SelectedIndex = 1;
                    Assert.Equal("GetRedundantStatus:GetRedundantCIF err", main.statusLabel.Text);
                    Assert.Equal("", main.labServerName.Text + main.labMainStatus.Text + main.labBackupStatus.Text + main.labAutoBackup.Text);
                    Assert.Empty(main.listMain.Items);
                    Assert.Empty(main.listBackup.Items);

                    main.comboUnit.SelectedIndex = 0;
                    Assert.Equal("North server", main.labServerName.Text);
                    Assert.Equal(2, main.listMain.Items.Count);
                    // A successful update clears the earlier error from the status line.
                    Assert.Equal("", main.statusLabel.Text);

                    // Setup aims the monitor at a port without a server: the old units go.
                    main.m_cRegistry.m_env.nPort = Dialogs.ClosedPort();
                    // OK in the setup dialog reconnects using the settings in memory, so changing
                    // nPort directly is enough to aim the monitor elsewhere.
                    Dialogs.Answer<formSetup>(dlg => dlg.btnOK.PerformClick(), () => main.menuSetup.PerformClick());
                    Assert.Empty(main.comboUnit.Items);
                    Assert.Equal("", main.labServerName.Text);
                    Assert.Empty(main.listMain.Items);
                    Assert.Empty(main.listLog.Items);
                    Assert.Equal("GetSwitchLog:GetRedundantCIF err", main.statusLabel.Text);

                    main.m_cRegistry.m_env.nPort = server.Port;
                    // Back on the working port, OK loads the units again and clears the error.
                    Dialogs.Answer<formSetup>(dlg => dlg.btnOK.PerformClick(), () => main.menuSetup.PerformClick());
                    Assert.Equal(2, main.comboUnit.Items.Count);
                    Assert.Equal("", main.statusLabel.Text);
                }
            }
            Directory.Delete(folder, true);
        }

        [Fact]
        public void MoreInfoAndBackupInfoShowTheSelectedRow()
        {
            Dialogs.AimSettingsAt(m_server.Port);
            using (MainForm main = new MainForm())
            {
                main.Show();
                // More Info shows the selected main row together with its backup, while Backup
                // Info shows only the selected backup row and hides the main group.
                main.listMain.Items[0].Selected = true;
                main.listBackup.Items[0].Selected = true;

                Dialogs.Answer<formMoreInfo>(dlg =>
                {
                    Assert.Equal(main.wordDictionary[(int)WORDKEY.MOREINFO_TITLE], dlg.Text);
                    Assert.True(dlg.grpMainNDR.Visible);
                    Assert.Equal("1", dlg.labMainID.Text);
                    Assert.Equal("OK", dlg.labMainHealth.Text);
                    Assert.Equal("11", dlg.labBackID.Text);
                    dlg.btnCancel.PerformClick();
                }, () => main.btnMoreInfo.PerformClick());

                Dialogs.Answer<formMoreInfo>(dlg =>
                {
                    Assert.False(dlg.grpMainNDR.Visible);
                    Assert.Equal("11", dlg.labBackID.Text);
                    Assert.Equal("North backup", dlg.labBackName.Text);
                    Assert.Equal(main.wordDictionary[(int)WORDKEY.STANDBY], dlg.labBackNowSt.Text);
                    dlg.btnCancel.PerformClick();
                }, () => main.btnBackupInfo.PerformClick());
            }
        }

        [Fact]
        public void SwitchOverUploadsTheConfirmedRowsRequest()
        {
            Dialogs.AimSettingsAt(m_server.Port);
            using (FtpServer ftp = new FtpServer())
            using (MainForm main = new MainForm())
            {
                main.Show();
                // The switch-over is uploaded over FTP to strTargetIPA, which here carries the
                // FtpServer's port as well as its address.
                main.m_cRegistry.m_env.strTargetIPA = ftp.Address;
                main.listMain.Items[0].Selected = true;
                Dialogs.Answer<formMoreInfo>(dlg =>
                {
                    Assert.Equal(main.wordDictionary[(int)WORDKEY.SWITCHOVER_TITLE], dlg.Text);
                    dlg.btnOK.PerformClick();
                }, () => main.btnSwitchOver.PerformClick());

                // The request file is read as UTF-16, the encoding the upload is expected to use.
                XElement request = XElement.Parse(File.ReadAllText(Path.Combine(ftp.Folder, "SwitchOver.xml"), Encoding.Unicode));
                Assert.Equal("1", (string)request.Attribute("LogicalID"));
                Assert.Equal("11", (string)request.Attribute("BackupID"));
                // Action holds the enum's integer value as text.
                Assert.Equal(((int)formMoreInfo.ActionMode.Recover).ToString(), (string)request.Attribute("Action"));
                Assert.Equal(main.wordDictionary[(int)WORDKEY.SWITCHOVER_SENT], main.statusLabel.Text);
            }
        }

        [Fact]
        public void SwitchOverWithoutFtpServerIsReportedAsFailed()
        {
            Dialogs.AimSettingsAt(m_server.Port);
            using (MainForm main = new MainForm())
            {
                main.Show();
                // Nothing listens on this port, so the upload fails; the test checks only that the
                // status line shows some message other than success.
                main.m_cRegistry.m_env.strTargetIPA = "127.0.0.1:" + Dialogs.ClosedPort();
                main.listMain.Items[1].Selected = true;
                Dialogs.Answer<formMoreInfo>(dlg => dlg.btnOK.PerformClick(), () => main.btnSwitchOver.PerformClick());

                Assert.NotEqual(main.wordDictionary[(int)WORDKEY.SWITCHOVER_SENT], main.statusLabel.Text);
                Assert.False(string.IsNullOrEmpty(main.statusLabel.Text));
            }
        }

        /// <summary>
        /// Collects the text of every column of one row, including the first.
        /// </summary>
        private static string[] Row(ListView list, int nIndex)
        {
            ListViewItem item = list.Items[nIndex];
            string[] texts = new string[item.SubItems.Count];
            for (int i = 0; i < texts.Length; i++)
            {
                texts[i] = item.SubItems[i].Text;
            }
            return texts;
        }
    }
}
