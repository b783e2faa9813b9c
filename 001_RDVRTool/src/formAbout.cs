using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;

namespace RDVRTool
{
    public partial class formAbout : Form
    {
        /// <summary>
        /// Owning form, read at load time for its word dictionary and its product-name key.
        /// </summary>
        private MainForm m_mainForm;
        public formAbout(MainForm f)
        {
            m_mainForm = f;
            InitializeComponent();
        }

        /// <summary>
        /// OKボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Aboutのロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void formAbout_Load(object sender, EventArgs e)
        {
            // アセンブリ(exe/dll)を取得
            // 実行ファイルのアセンブリを取得するにはGetEntryAssemblyを使う
            Assembly myAssembly = Assembly.GetEntryAssembly();

            // アセンブリ名を取得 
            AssemblyName myAssemblyname = myAssembly.GetName();

            // バージョンを取得
            Version ver = myAssemblyname.Version;
            
            string appCopyright;

            // Copyright属性を取得
            // 指定したアセンブリに指定した属性が適用されているかを取得
            object[] attributes = myAssembly.GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
            if (attributes != null && attributes.Length > 0)
            {
                // Copyright情報を取得
                appCopyright = ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
            }
            else
            {
                appCopyright = "-";
            }
            labAppCopyright.Text = appCopyright;


            // アセンブリの説明を取得
            // 指定したアセンブリに指定した属性が適用されているかを取得
            attributes = myAssembly.GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
            if (attributes != null && attributes.Length > 0)
            {
                // 説明情報を取得
                string appDescription = ((AssemblyDescriptionAttribute)attributes[0]).Description;
            }

            labProductName.Text = m_mainForm.wordDictionary[m_mainForm.NO_PRODUCT_NAME];                                                               /*タイトルの再定義*/
            // BUG3406:@085 「RELEASE」部が字数149を超過するため消した                 
            labVersion.Text = "v" + ver.Major + "." + ver.Minor + "." + ver.Build;          

        }
    }
}
