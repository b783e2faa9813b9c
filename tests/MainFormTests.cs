using System.Windows.Forms;
using Microsoft.Win32;
using RDVRTool;
using Xunit;

namespace Tests
{
    public class MainFormTests
    {
        [Fact]
        public void SetupOkStoresChosenValuesAndLanguage()
        {
            Dialogs.ClearSettings();
            using (MainForm main = new MainForm())
            {
                object[] items = null;
                Dialogs.Answer<formSetup>(dlg =>
                {
                    items = new object[dlg.comboLang.Items.Count];
                    dlg.comboLang.Items.CopyTo(items, 0);
                    dlg.textIPA.Text = "127.0.0.1";
                    dlg.textUpdateNDRlist.Text = "45";
                    dlg.comboLang.SelectedIndex = 1;
                    dlg.ValidateChildren();
                    dlg.btnOK.PerformClick();
                }, () => main.menuSetup.PerformClick());

                Assert.Equal(new object[] { "English", "Chinese" }, items);
                Assert.Equal("127.0.0.1", main.m_cRegistry.m_env.strTargetIPA);
                Assert.Equal(45, main.m_cRegistry.m_env.nUpdateInterval);
                Assert.Equal((int)cRegistry.lang_id.Chinese, main.m_cRegistry.m_env.nLanguage);
                Assert.Equal("中文", main.wordDictionary[(int)WORDKEY.CHINESE]);
            }
            cRegistry saved = new cRegistry();
            Assert.Equal("127.0.0.1", saved.m_env.strTargetIPA);
            Assert.Equal(45, saved.m_env.nUpdateInterval);
            Assert.Equal(1, saved.m_env.nLanguage);
        }

        [Fact]
        public void SetupCancelKeepsSettings()
        {
            Dialogs.ClearSettings();
            using (MainForm main = new MainForm())
            {
                Dialogs.Answer<formSetup>(dlg =>
                {
                    dlg.textIPA.Text = "127.0.0.1";
                    dlg.ValidateChildren();
                    dlg.btnCancel.PerformClick();
                }, () => main.menuSetup.PerformClick());

                Assert.Equal(cRegistry.DEF_TARGET_IPA, main.m_cRegistry.m_env.strTargetIPA);
            }
            Assert.Equal(cRegistry.DEF_TARGET_IPA, new cRegistry().m_env.strTargetIPA);
        }

        [Fact]
        public void ProgramStartsWithMainWindow()
        {
            Dialogs.ClearSettings();
            Assert.Equal("ASC970 Backup Operation Monitor", Dialogs.RunProgram());
        }

        [Fact]
        public void AboutShowsProductNameAndVersion()
        {
            Dialogs.ClearSettings();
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
    }
}
