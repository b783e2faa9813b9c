/*
 * Runs the setup dialog, which edits a Setup record through data binding. The constructor fills
 * m_bindSetup with registry defaults and sets the range limits. Load attaches the binding source
 * to m_bindSetup and fills the language list from the main form's word dictionary. Key handlers
 * filter typed characters, Leave handlers check the finished text and hold focus on a bad field,
 * and FormClosing repeats the interval checks so the dialog stays open while an interval is out of
 * range.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

namespace RDVRTool
{
    public partial class formSetup : Form
    {
        /// <summary>
        /// Bounds for CheckMinMax, inclusive at both ends.
        /// </summary>
        public int m_maxUpdateInterval { get; set; }
        public int m_minUpdateInterval { get; set; }
        public int m_maxLogInterval { get; set; }
        public int m_minLogInterval { get; set; }

        MainForm m_mainForm;
        public Setup m_bindSetup;


        public formSetup(MainForm f)
        {
            m_mainForm = f;
            InitializeComponent();
            m_bindSetup = new Setup();
            m_bindSetup.strTargetIPA = cRegistry.DEF_TARGET_IPA;
            m_bindSetup.nPort = (uint)cRegistry.DEF_TARGET_PORT;
            m_bindSetup.nUpdateInterval = cRegistry.DEF_UPDATE_SEC;
            m_bindSetup.nLogInterval = cRegistry.DEF_LOG_SEC;
            m_bindSetup.nLanguage = cRegistry.DEF_LANGUAGE_KEY;
            // 86400 is one day in seconds; the minimums come from the defaults, so both intervals
            // accept 30 through 86400.
            m_maxUpdateInterval = 86400;
            m_maxLogInterval = 86400;
            m_minUpdateInterval = m_bindSetup.nUpdateInterval;
            m_minLogInterval = m_bindSetup.nLogInterval;
        }

        ~formSetup()
        {
            m_bindSetup = null;
        }

        private void formSetup_Load(object sender, EventArgs e)
        {
            // Binding here rather than in the constructor means a Setup assigned to the public
            // m_bindSetup after construction is the one the text boxes show.
            setupBindingSource.DataSource = m_bindSetup;

            try
            {
                comboLang.Items.Clear();
                // Items go in English then Chinese, so an item's index equals the stored language
                // number.
                comboLang.Items.Add(m_mainForm.wordDictionary[(int)WORDKEY.ENGLISH]);
                comboLang.Items.Add(m_mainForm.wordDictionary[(int)WORDKEY.CHINESE]);

                // Any value of 2 or more, such as the Custom entry, has no item and leaves the box
                // unselected.
                if (m_bindSetup.nLanguage < 2)
                {
                    comboLang.SelectedIndex = m_bindSetup.nLanguage;
                }
                else
                {
                    comboLang.SelectedIndex = -1;
                }
            }
            catch (System.Collections.Generic.KeyNotFoundException kex)
            {
                // A missing dictionary word is appended to the main form's log text and written
                // out, which leaves the list partly filled.
                m_mainForm.m_strLog += kex.Message;
                m_mainForm.m_logFile.OutputLog(m_mainForm.m_strLog, LogLevel.NORMAL);
            }
        }

        private void textIPA_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits, '.' and backspace (code 8) get through; setting Handled drops any other
            // character before it reaches the box.
            if ((e.KeyChar < '0' || '9' < e.KeyChar) && (e.KeyChar != '.') && (e.KeyChar != (char)8))
            {
                e.Handled = true;
                return;
            }

            // Backspace is let through unchecked; the Leave check catches any invalid text it
            // leaves behind.
            if (e.KeyChar == (char)8)
            {
                e.Handled = false;
                return;
            }

            // Other allowed characters are accepted only if the text they would produce still
            // passes as a partial address.
            if (!CheckCharIPaddress(textIPA, e.KeyChar))
            {
                e.Handled = true;
            }
        }
        private void textIPA_Leave(object sender, EventArgs e)
        {
            // A bad address pulls focus back so the user cannot tab away; a good one makes Enter
            // press OK.
            if (!CheckIPaddress(textIPA.Text))
            {
                textIPA.Focus();
            }
            else
            {
                this.AcceptButton = btnOK;
            }

            return;
        }
        public bool CheckIPaddress(string strText)
        {
            // Split string by ".", then check the number
            string[] strItems = strText.Split('.');

            if (strItems.Length != 4) return false;

            // Parse each octet now.
            int nOctet;
            for (int i = 0; i < strItems.Length; i++)
            {
                if (strItems[i] == null || strItems[i].Length == 0)
                {
                    return false;
                }
                else
                {
                    if (!Int32.TryParse(strItems[i], out nOctet) || nOctet > 255)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Builds the text as it would be after the keystroke, typed at the caret or over the
        /// selection, then tests it. A '.' is refused at the start or right after another '.', and
        /// each non-empty part must be at most 255. Empty parts are allowed, so partial input such
        /// as '192.' passes. With '25' and the caret at the end, typing '5' gives '255' and is
        /// allowed, while '6' gives '256' and is refused.
        /// </summary>
        public bool CheckCharIPaddress(TextBox textIPA, char inKeyChar)
        {
            string strSrc = textIPA.Text;
            int nLength = textIPA.Text.Length;

            if (inKeyChar == '.' && (textIPA.SelectionStart == 0 || strSrc[textIPA.SelectionStart - 1] == inKeyChar))
            {
                return false;
            }
            else if (textIPA.SelectionLength == 0)
            {
                // With nothing selected the key adds a character, so a full box refuses it.
                if (nLength >= textIPA.MaxLength)
                {
                    return false;
                }
                else if (textIPA.SelectionStart == 0)
                {
                    strSrc = inKeyChar + strSrc;
                }
                else if (textIPA.SelectionStart == nLength)
                {
                    strSrc = strSrc + inKeyChar;
                }
                else
                {
                    strSrc = strSrc.Substring(0, textIPA.SelectionStart) +
                        inKeyChar + strSrc.Substring(textIPA.SelectionStart);
                }
            }
            else
            {
                // A selection is replaced by the key: with '23' selected in '123.4', typing '9'
                // gives '19.4'.
                string strTemp = strSrc;

                strSrc = strSrc.Substring(0, textIPA.SelectionStart) + inKeyChar;
                strSrc += strTemp.Substring(textIPA.SelectionStart + textIPA.SelectionLength);
            }
            if (strSrc.Length > textIPA.MaxLength)
            {
                return false;
            }

            // Split string by ".", then check the number
            string[] strItems = strSrc.Split('.');

            // Parse each octet now.
            int nOctet;
            for (int i = 0; i < strItems.Length; i++)
            {
                if (strItems[i] == null || strItems[i].Length == 0)
                {
                    if (i > 0 && strItems[i] == ".") return false;
                }
                else
                {
                    if (!Int32.TryParse(strItems[i], out nOctet) || nOctet > 255)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        private void textIPA_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter moves to the next control, Shift+Enter to the previous one.
                bool forward = (e.Modifiers != Keys.Shift);
                this.SelectNextControl(this.ActiveControl, forward, true, true, true);
            }

            this.AcceptButton = btnOK;
        }

        private void comboLang_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox combobox = (ComboBox)sender;

            // The selected index is stored directly as the language number; with nothing selected
            // this stores -1.
            m_bindSetup.nLanguage = combobox.SelectedIndex;
        }

        private bool CheckMinMax(string str, int nMin, int nMax)
        {
            // Empty or non-numeric text fails the parse and counts as out of range, as does any
            // value outside nMin..nMax.
            if (!Int32.TryParse(str, out int nData)
                || nData < nMin || nData > nMax)
            {
                return false;
            }

            return true;
        }
        private void textUpdateNDRlist_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                bool forward = (e.Modifiers != Keys.Shift);
                this.SelectNextControl(this.ActiveControl, forward, true, true, true);
            }

            this.AcceptButton = btnOK;
        }
        private void textUpdateNDRlist_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' || '9' < e.KeyChar) && e.KeyChar != (char)8)
            {
                e.Handled = true;
            }
        }
        private void textUpdateNDRlist_Leave(object sender, EventArgs e)
        {
            // An out-of-range value is selected, refocused and shown white on red; a valid one
            // restores the system colors.
            if (!CheckMinMax(textUpdateNDRlist.Text, m_minUpdateInterval, m_maxUpdateInterval))
            {
                textUpdateNDRlist.SelectAll();
                textUpdateNDRlist.Focus();
                textUpdateNDRlist.ForeColor = System.Drawing.Color.White;
                textUpdateNDRlist.BackColor = System.Drawing.Color.Red;
                return;
            }

            textUpdateNDRlist.ForeColor = System.Drawing.SystemColors.WindowText;
            textUpdateNDRlist.BackColor = System.Drawing.SystemColors.Window;
        }
        private void textUpdateLog_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                bool forward = (e.Modifiers != Keys.Shift);
                this.SelectNextControl(this.ActiveControl, forward, true, true, true);
            }

            this.AcceptButton = btnOK;
        }
        private void textUpdateLog_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar < '0' || '9' < e.KeyChar) && e.KeyChar != (char)8)
            {
                e.Handled = true;
            }
        }
        private void textUpdateLog_Leave(object sender, EventArgs e)
        {
            // The same check as the update-list box, using the log interval limits.
            if (!CheckMinMax(textUpdateLog.Text, m_minLogInterval, m_maxLogInterval))
            {
                textUpdateLog.SelectAll();
                textUpdateLog.Focus();
                textUpdateLog.ForeColor = System.Drawing.Color.White;
                textUpdateLog.BackColor = System.Drawing.Color.Red;
                return;
            }

            textUpdateLog.ForeColor = System.Drawing.SystemColors.WindowText;
            textUpdateLog.BackColor = System.Drawing.SystemColors.Window;
        }

        /// <summary>
        /// Runs on every close, including Cancel, and sets Cancel when either interval is out of
        /// range. If both are bad, focus ends on the update-list box because its check runs last.
        /// </summary>
        private void formSetup_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!CheckMinMax(textUpdateLog.Text, m_minLogInterval, m_maxLogInterval))
            {
                textUpdateLog.SelectAll();
                textUpdateLog.Focus();
                e.Cancel = true;
            }

            if (!CheckMinMax(textUpdateNDRlist.Text, m_minUpdateInterval, m_maxUpdateInterval))
            {
                textUpdateNDRlist.SelectAll();
                textUpdateNDRlist.Focus();
                e.Cancel = true;
            }
        }
    }
}
