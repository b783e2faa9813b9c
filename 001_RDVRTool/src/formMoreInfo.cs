/*
 * Shows the main and backup NDR records of one RedundantNDR in a dialog whose layout depends on a
 * mode: plain details, a backup-only view, or a switch-over confirmation. After construction the
 * caller sets nMode, whose setter applies control visibility at once, and _data, which the Load
 * handler dereferences. On load, status and health codes become words from the main form's
 * dictionary, the record is bound to the labels, and the title, backup group and chosen action are
 * settled. Enter presses Cancel except in SwitchOver, where it presses OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;

namespace RDVRTool
{
    //@BUGNO-UT-0920-002
    public partial class formMoreInfo : Form
    {
        /// <summary>
        /// Used in Load for the word dictionary and, when a key is missing, for its shared log text
        /// and log file.
        /// </summary>
        private MainForm m_mainForm;
        /// <summary>
        /// Holds a FormMode value as an int; it stays 0 (GetMoreInfo) until nMode is set, and the
        /// field alone changes no control.
        /// </summary>
        private int m_nMode;                            /*GetMoreInfo SwitchOve BackupInfoの決定*/

        /// <summary>
        /// 画面の列挙型
        /// </summary>
        public enum FormMode
        {
            /// <summary>
            /// nMode stores and compares these as ints, so renumbering changes which layout and
            /// title a given int selects.
            /// </summary>
            GetMoreInfo = 0,                            /*詳細情報取得*/
            SwitchOver = 1,                             /*切替え*/
            BackupInfo = 2,                             /*バックアップ情報取得*/
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="f"></param>
        public formMoreInfo(MainForm f)
        {
            m_mainForm = f;
            // Controls exist only after this call, so nMode, whose setter touches them, must be
            // set after construction.
            InitializeComponent();
        }

        /// <summary>
        /// モード設定のプロパティ
        /// </summary>
        public int nMode
        {
            // BUG3473: @001.Begin Change the method of disabling controls.
            set
            {
                // Stored first so the getter and the Load handler see the mode that the layout
                // below was built for.
                m_nMode = value;

                switch (m_nMode)
                {
                    // Details view: both groups, with no question, arrows or change labels, and
                    // only Cancel to dismiss the dialog.
                    case (int)FormMode.GetMoreInfo:
                        grpMainNDR.Enabled = true;
                        grpMainNDR.Visible = true;
                        grpBackupNDR.Enabled = true;
                        grpBackupNDR.Visible = true;
                        labAsk.Enabled = false;
                        labAsk.Visible = false;
                        labMainArrow.Enabled = false;
                        labMainArrow.Visible = false;
                        labMainChangeSt.Enabled = false;
                        labMainChangeSt.Visible = false;
                        labBackArrow.Enabled = false;
                        labBackArrow.Visible = false;
                        labBackChangeSt.Enabled = false;
                        labBackChangeSt.Visible = false;
                        btnCancel.Visible = true;
                        btnOK.Visible = false;
                        break;
                    // Switch-over view adds the question and, in each group, an arrow with the
                    // role the NDR would take after switching, plus OK to confirm.
                    case (int)FormMode.SwitchOver:
                        grpMainNDR.Enabled = true;
                        grpMainNDR.Visible = true;
                        grpBackupNDR.Enabled = true;
                        grpBackupNDR.Visible = true;
                        labAsk.Enabled = true;
                        labAsk.Visible = true;
                        labMainArrow.Enabled = true;
                        labMainArrow.Visible = true;
                        labMainChangeSt.Enabled = true;
                        labMainChangeSt.Visible = true;
                        labBackArrow.Enabled = true;
                        labBackArrow.Visible = true;
                        labBackChangeSt.Enabled = true;
                        labBackChangeSt.Visible = true;
                        btnCancel.Visible = true;
                        btnOK.Visible = true;
                        break;
                    // BackupInfo and any unknown value hide the main group; its arrow and change
                    // label are left as they were because the whole group is hidden.
                    default:
                        grpMainNDR.Enabled = false;
                        grpMainNDR.Visible = false;
                        grpBackupNDR.Enabled = true;
                        grpBackupNDR.Visible = true;
                        labAsk.Enabled = false;
                        labAsk.Visible = false;
                        labBackArrow.Enabled = false;
                        labBackArrow.Visible = false;
                        labBackChangeSt.Enabled = false;
                        labBackChangeSt.Visible = false;
                        btnCancel.Visible = true;
                        btnOK.Visible = false;
                        break;
                }
            }
            // @001.Mod.End

            get
            {
                return m_nMode;
            }
        }

        /// <summary>
        /// フォームの初期化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void formMoreInfo_Load(object sender, EventArgs e)
        {
            // BUG3473: @001.Add Begin Set the property of AcceptButton when Load.
            AcceptButton = (m_nMode != (int)FormMode.SwitchOver) ? (IButtonControl)btnCancel : btnOK;
            // @001.Add End

            try
            {
                // Status "0" maps to ACTIVE, and any other value, null included, maps to STANDBY.
                // The change name is always the opposite word, which is the role shown after a
                // switch-over.
                _data.strMainStName = (_data.strMainStatus == "0") ? m_mainForm.wordDictionary[(int)WORDKEY.ACTIVE] : m_mainForm.wordDictionary[(int)WORDKEY.STANDBY];                          /*ACTIVE STANDBY*/
                _data.strMainChangeName = (_data.strMainStatus == "0") ? m_mainForm.wordDictionary[(int)WORDKEY.STANDBY] : m_mainForm.wordDictionary[(int)WORDKEY.ACTIVE];                      /* STANDBY  ACTIVE*/
                _data.strBackupStName = (_data.strBackupStatus == "0") ? m_mainForm.wordDictionary[(int)WORDKEY.ACTIVE] : m_mainForm.wordDictionary[(int)WORDKEY.STANDBY];                      /*ACTIVE STANDBY*/
                _data.strBackupChangeName = (_data.strBackupStatus == "0") ? m_mainForm.wordDictionary[(int)WORDKEY.STANDBY] : m_mainForm.wordDictionary[(int)WORDKEY.ACTIVE];                  /*STANDBY  ACTIVE*/
                // The health checks differ. Main shows OK only for "0", while backup shows NG only
                // for "1". An unexpected value such as null therefore shows NG for main but OK for
                // backup.
                _data.strMainStHealth = (_data.strMainHealth == "0") ? m_mainForm.wordDictionary[(int)WORDKEY.OK] : m_mainForm.wordDictionary[(int)WORDKEY.NG];                        /*0ならOK以外NGとおした*/
                _data.strBackupStHealth = (_data.strBackupHealth == "1") ? m_mainForm.wordDictionary[(int)WORDKEY.NG] : m_mainForm.wordDictionary[(int)WORDKEY.OK];                    /*1ならNG以外OKとした*/
            }
            catch (KeyNotFoundException exception)
            {
                // A missing word key skips the remaining assignments, leaving those fields
                // unchanged; the message is appended to the main form's shared log text, and that
                // whole text is written at NORMAL level.
                m_mainForm.m_strLog += exception.Message;
                m_mainForm.m_logFile.OutputLog(m_mainForm.m_strLog, LogLevel.NORMAL);
            }

            // Assigned after the word fields are filled so the bound labels read the translated
            // values; a null _data would already have thrown above, outside the caught exception
            // type.
            redundantNDRBindingSource.DataSource = _data;

            switch (m_nMode)
            {
                case (int)FormMode.GetMoreInfo:
                case (int)FormMode.SwitchOver:
                    // A record without a backup ID hides the backup group and sets Backup; one
                    // with an ID shows it and sets Recover. An empty strMainBackupID in SwitchOver
                    // mode thus hides the group the setter had just shown.
                    if (String.IsNullOrEmpty(_data.strMainBackupID))            /*バックアップ情報の初期化*/
                    {
                        grpBackupNDR.Enabled = false;
                        grpBackupNDR.Visible = false;
                        m_nActionMode = (int)ActionMode.Backup;
                    }
                    else
                    {
                        grpBackupNDR.Enabled = true;
                        grpBackupNDR.Visible = true;
                        m_nActionMode = (int)ActionMode.Recover;
                    }
                    break;

                // Keeps the backup group as the setter left it and leaves m_nActionMode at its
                // earlier value, 0 (Recover) on a new form.
                case (int)FormMode.BackupInfo:                                  /*BackupInfoのみバックアップ情報コントロールの初期化*/
                    break;

                default:
                    // Debug.Assert stops only in debug builds; in release an unknown mode passes
                    // through with no change.
                    Debug.Assert(false);
                    break;
            }



            switch (m_nMode)
            {
                // GetMoreInfo and BackupInfo share the title MOREINFO_TITLE, and SwitchOver uses
                // SWITCHOVER_TITLE.
                case (int)FormMode.GetMoreInfo:                                               /*Console Get more info*/
                    this.Text = m_mainForm.wordDictionary[(int)WORDKEY.MOREINFO_TITLE];
                    break;

                case (int)FormMode.BackupInfo:                                                /*Console Get more info*/
                    this.Text = m_mainForm.wordDictionary[(int)WORDKEY.MOREINFO_TITLE];
                    break;

                case (int)FormMode.SwitchOver:
                    this.Text = m_mainForm.wordDictionary[(int)WORDKEY.SWITCHOVER_TITLE];
                    break;

                default:
                    Debug.Assert(false);
                    break;

            }
            // The setter hides OK outside SwitchOver, so enabling it only for a non-empty
            // strMainLID matters just for switch-over.
            if (string.IsNullOrEmpty(_data.strMainLID))
            {
                btnOK.Enabled = false;
            }
            else
            {
                btnOK.Enabled = true;   // BT-140
            }
        }

        /// <summary>
        /// Backupの定義
        /// </summary>
        public enum ActionMode
        {
            /// <summary>
            /// Load picks Recover when strMainBackupID is non-empty and Backup when it is null or
            /// empty, and stores the int in m_nActionMode.
            /// </summary>
            Recover = 0,                                                                        /*Main NDRのみ表示・操作可*/
            Backup = 1,                                                                         /*Backup NDRのみ表示・操作可*/
        }

        /// <summary>
        /// プロパティActionMode
        /// </summary>
        public int m_nActionMode { get; set; }

        /// <summary>
        /// プロパティ_data
        /// </summary>
        public RedundantNDR _data { get; set; }
    }

}
