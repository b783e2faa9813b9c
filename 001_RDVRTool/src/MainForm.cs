using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RDVRTool
{
    /// <summary>
    /// Keys of MainForm.wordDictionary. formMoreInfo reads entries 32 to 56 by number.
    /// </summary>
    public enum WORDKEY
    {
        ENGLISH = 0,
        CHINESE = 1,
        PRODUCT_NAME = 2,
        MENU_FILE = 3,
        MENU_SETUP = 4,
        MENU_EXIT = 5,
        MENU_HELP = 6,
        MENU_ABOUT = 7,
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
            { WORDKEY.MOREINFO_TITLE, new string[] { "Get more information", "详细信息" } },
            { WORDKEY.SWITCHOVER_TITLE, new string[] { "Switch over", "切换" } },
            { WORDKEY.ACTIVE, new string[] { "ACTIVE", "运行" } },
            { WORDKEY.STANDBY, new string[] { "STANDBY", "待机" } },
            { WORDKEY.OK, new string[] { "OK", "正常" } },
            { WORDKEY.NG, new string[] { "NG", "异常" } },
        };

        public Dictionary<int, string> wordDictionary = new Dictionary<int, string>();
        public readonly int NO_PRODUCT_NAME = (int)WORDKEY.PRODUCT_NAME;
        public string m_strLog = "";
        public logOutput m_logFile = new logOutput();

        internal cRegistry m_cRegistry;

        public MainForm()
        {
            InitializeComponent();
            m_cRegistry = new cRegistry();
            Icon = Properties.Resources.ASC970_multi;
            Location = Properties.Settings.Default.MyLocation;
            ClientSize = Properties.Settings.Default.MyClientSize;
            LoadWords();
        }

        /// <summary>
        /// Fills wordDictionary in the language of the settings and puts the words on the window.
        /// </summary>
        private void LoadWords()
        {
            int nLang = (m_cRegistry.m_env.nLanguage == (int)cRegistry.lang_id.Chinese) ? 1 : 0;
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
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Properties.Settings.Default.MyLocation = Location;
            Properties.Settings.Default.MyClientSize = ClientSize;
            Properties.Settings.Default.Save();
        }

        private void menuSetup_Click(object sender, EventArgs e)
        {
            using (formSetup dlg = new formSetup(this))
            {
                dlg.m_bindSetup = new Setup(m_cRegistry.m_env);
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    m_cRegistry.m_env = dlg.m_bindSetup;
                    m_cRegistry.WriteReg(cRegistry.FLAG_MASK);
                    LoadWords();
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
            Close();
        }
    }
}
