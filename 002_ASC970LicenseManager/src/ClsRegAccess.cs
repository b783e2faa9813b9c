/*
 * Reads and writes per-user settings under HKEY_CURRENT_USER with Microsoft.Win32.Registry, and
 * keeps key paths and value names as constants. The section constants begin with a backslash so
 * they can be appended to a base path such as STR_REG. Integer reads go through getRegData or
 * getRegDataPos, which call the private getRegist; when the value is missing or unreadable they
 * write the default back with setRegist so the next read finds it. Strings are read raw, or
 * Base64-decoded as ASCII for logon data, and are written with setRegistIP or setRegistString.
 * Most calls swallow exceptions, so failure shows only as a false return, a null string or a write
 * that did not happen.
 */
using Microsoft.Win32;
using System;

namespace ASC970LicenseManager
{
    public class ClsRegAccess
    {
        /// <summary>
        /// Paths here are relative; every method in this class resolves them against
        /// Registry.CurrentUser, never LocalMachine.
        /// </summary>
        public const string STR_REG = @"SOFTWARE\Lorvolin\ASM970";
        /// <summary>
        /// Standard Explorer key whose string values hold per-user shell folder paths, readable
        /// with the string overload of getRegist.
        /// </summary>
        public const string STR_CDBURN_REG = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders";

        public const string STR_KEYCONT_DATE_REG = @"SOFTWARE\miravio\1";
        public const string STR_KEYCONT_SOFT_REG = @"SOFTWARE\miravio\2";
        /// <summary>
        /// The DATE and SOFT value names reuse the same strings, so a value is identified only by
        /// pairing it with STR_KEYCONT_DATE_REG or STR_KEYCONT_SOFT_REG.
        /// </summary>
        public const string STR_REG_DATE_ASM970_MAIN = "1";
        public const string STR_REG_DATE_ASM970_DEMO = "2";
        public const string STR_REG_DATE_ASE902E_MAIN = "3";
        public const string STR_REG_DATE_ASE902E_DEMO = "4";
        public const string STR_REG_SOFT_ASM970_MAIN = "1";
        public const string STR_REG_SOFT_ASM970_DEMO = "2";
        public const string STR_REG_SOFT_ASE902E_MAIN = "3";
        public const string STR_REG_SOFT_ASE902E_DEMO = "4";

        public const string STR_REG_CONTROLL     = @"\Controller";
        public const string STR_REG_DISP         = @"\Disp";
        public const string STR_REG_TOP          = @"Top";
        public const string STR_REG_LEFT         = @"Left";
        public const string STR_REG_WIDTH        = @"Width";
        public const string STR_REG_HEIGHT       = @"Height";
        public const string STR_REG_MAXIMIZE     = @"Maximize";

        public const string STR_REG_SYSTEM = @"\System";
        public const string STR_REG_DAYFORMAT = @"Day Format";
        public const string STR_REG_TIMEFORMAT = @"Time Format";
        public const string STR_REG_LANGUAGE = @"Language";
        public const string STR_REG_MONITOR_CON = @"Monitor Enabled";
        public const string STR_REG_DOWNLOAD = @"Download";
        public const string STR_REG_MONITOR_TREE = @"MonitorTree Style";
        public const string STR_REG_CAMERA_TREE = @"CamereTree Style";
        public const string STR_REG_CTRLLOG_DIR = @"ControllerLogDir";
        public const string STR_REG_MONLOG_DIR = @"MonitorLogDir";

        /// <summary>
        /// Unlike the section constants these have no leading backslash, because they are value
        /// names passed as the Value argument, not key suffixes.
        /// </summary>
        public const string GetStrAutoLogonInRegstry = "Auto Login";
        public const string GetStrLoginAfterForceLogoutRegstry = "LoginAfterForceLogout";
        public const string GetStrLoginNameForceLogout = "UserNameForce";
        public const string GetStrLoginPasswordForceLogout = "UserPWForce";

        public const string STR_REG_MONITOR = @"\Monitor";
        public const string STR_REG_IMAGESIZE = @"ImageSize";
        public const string STR_REG_BORDERCOLOR = @"BorderColor";
        public const string STR_REG_FITMODE = @"FitMode";
        public const string GetStrtRegPrivacyMask = "PrivacyMask";
        public const string GetStrUseAsDecoder = "UseAsDecoder";
        public const string GetStrtRegSmoothFastPlay = "SmoothFastPlayback";
        public const string GetStrtRegSmoothFastPlayMax = "SmoothFastPlaybackMax";

        public const string STR_REG_PERFORMANCE = @"\Performance";
        public const string STR_REG_JPEGDELIVERYRATE = @"JPEG Delivery Rate";
        /// <summary>
        /// These three start with a backslash, so unlike JPEG Delivery Rate they are subkey
        /// suffixes rather than value names.
        /// </summary>
        public const string STR_REG_JPEGRES = @"\JPEG Resolution";
        public const string STR_REG_MPEG4RES = @"\MPEG4 Resolution";
        public const string STR_REG_H264RES = @"\H264 Resolution";
        public const string STR_REG_H264 = @"\H.264Stream number";
        public const string STR_REG_SPLIT1 = @"split_1";
        public const string STR_REG_SPLIT4 = @"split_4";
        public const string STR_REG_SPLIT9 = @"split_9";
        public const string STR_REG_SPLIT16 = @"split_16";

        public const string STR_REG_ALARM = @"\Alarm";
        public const string STR_REG_BUZZERMODE = @"BuzzerMode";
        public const string STR_REG_BUZZERTIME = @"BuzzerTime";
        public const string STR_REG_MAP = @"Map";

        public const string STR_REG_SETMAP = @"\Map";
        public const string STR_REG_ICONWIDTH = @"IconWidth";
        public const string STR_REG_ICONHEIGHT = @"IconHeight";
        public const string STR_REG_MAPLINK = @"CamMapLink";

        public const string STR_REG_SERVER = @"\Server";
        public const string STR_REG_MAINIPA = @"MainIPA";
        public const string STR_REG_BACKUPIPA = @"BackupIPA";
        public const string STR_REG_LOCALIPA = @"LocalIPA";
        public const string GetStrUserIdInRegistry = "UserID";
        public const string GetStrPasswordInRegistry = "UserPW";
        public const string GetStrLoginServer = "Login Server";

        /// <summary>
        /// 1280 by 1024 is a 5:4 ratio (1280 / 1024 = 1.25), while the Fix_16_9 pair below, 1920 by
        /// 1080, is exactly 16:9.
        /// </summary>
        public static int Recommended_Res_Height
        {
            get { return 1024; }
        }

        public static int Recommended_Res_Width
        {
            get { return 1280; }
        }

        public static int Fix_16_9_Res_Height
        {
            get { return 1080; }
        }

        public static int Fix_16_9_Res_Width
        {
            get { return 1920; }
        }

        //
        //To Get Integer Data from Microsoft.Winregistry
        //
        public int getRegData(string myRegKey, string Value, int DefaultNum, int MinNum, int MaxNum)
        {
            // Returns the stored DWORD when it lies in the inclusive range MinNum..MaxNum.
            // Otherwise, or when the value is missing or not an int, it writes DefaultNum back and
            // returns it. With range 0..2 and default 0, a stored 5 is overwritten with 0 and 0 is
            // returned, while a stored 2 comes back unchanged; DefaultNum itself is never
            // range-checked.
            bool isSuccess = false;
            int nVal;
                isSuccess = getRegist(myRegKey, Value, out nVal);

            if (isSuccess == false)
            {
                // setRegist swallows its own errors, so DefaultNum is returned even when the
                // write-back fails.
                setRegist(myRegKey, Value, DefaultNum);
                nVal = DefaultNum;
            }
            else if (nVal > MaxNum || nVal < MinNum)
            {
                setRegist(myRegKey, Value, DefaultNum);
                nVal = DefaultNum;
            }

            return nVal;
        }

        ///<summary>
        /// Gets the position information register
        /// </ summary>
        public int getRegDataPos(string myRegKey, string Value, int DefaultNum)
        {
            // Same read-or-seed logic as getRegData but with no range check, so negative values
            // such as -1920 are returned as stored.
            bool isSuccess = false;
            int nVal;
            isSuccess = getRegist(myRegKey, Value, out nVal);
            if (isSuccess == false)
            {
                setRegist(myRegKey, Value, DefaultNum);
                nVal = DefaultNum;
            }
            return nVal;
        }

        /// <summary>
        /// レジストリから文字列情報を取得する(IP用)
        /// </ summary>
        public string getRegIpData(string myRegKey, string Value)
        {
            // The success flag is ignored: a missing key, a missing value or a non-string value
            // all yield null, and no default is written.
            string nStr = null;
            getRegist(myRegKey, Value, out nStr);

            return nStr;
        }

        public string GetRegLogonData(string myRegKey, string Value)
        {
            string nStr = null;
            // Decodes only when a string was found; invalid Base64 gives null, and any byte above
            // 0x7F comes back as '?' under ASCII decoding.
            if (getRegist(myRegKey, Value, out nStr))
            {
                nStr = fromBase64(nStr);
            }

            return nStr;
        }

        //
        //Windowsレジストリーから、読み込むメソッド
        //
        private bool getRegist(string myRegKey, string Value, out int nVal)
        {
            // nVal is preset so the out parameter is assigned on every path; callers go by
            // isSuccess, not by the -1.
            nVal = -1;
            bool isSuccess = false;

            RegistryKey rk = Registry.CurrentUser;
            try
            {
                rk = rk.OpenSubKey(myRegKey);
                if (rk != null)
                {
                    try
                    {
                        // The unboxing cast succeeds only for a DWORD (a boxed int). A missing
                        // value (null), a string or a QWORD (long) throws, the exception is
                        // caught, and isSuccess stays false.
                        nVal = (int)rk.GetValue(Value);
                        isSuccess = true;
                    }
                    catch
                    {
                    }
                    finally
                    {
                        // The opened subkey is closed whether or not the read succeeded.
                        rk.Close();
                    }
                }
            }
            catch
            {
                if (rk != null)
                {
                    rk.Close();
                }
            }

            return isSuccess;
        }

        //文字列専用のメソッド
        public bool getRegist(string myRegKey, string Value, out string nVal)
        {
            // Returns true only when the value exists and can be cast to string, as REG_SZ and
            // REG_EXPAND_SZ can. A DWORD or multi-string makes the cast throw, which is caught and
            // leaves nVal null.
            nVal = null;
            bool isSuccess = false;

            RegistryKey rk = Registry.CurrentUser;
            rk = rk.OpenSubKey(myRegKey);
            // OpenSubKey returns null for a missing key, and the method then returns false without
            // touching nVal again.
            if (rk != null)
            {
                try
                {
                    object oVal;
                    oVal = rk.GetValue(Value);

                    if (oVal != null)
                    {
                        nVal = (string)oVal;
                        isSuccess = true;
                    }
                }
                catch
                {
                }
                finally
                {
                    rk.Close();
                }
            }

            return isSuccess;
        }

        //Windowsレジストリに、書き込むメソッド
        public void setRegData(string myRegKey, string Value, int nVal)
        {
                // Always stores a DWORD, so a later getRegist int read unboxes it successfully.
                setRegist(myRegKey, Value, nVal);
        }

        //文字列専用のメソッド
        public void setRegData(string myRegKey, string Value, string nStr)
        {
            // Writes through setRegistIP, which has the same body as setRegistString.
            setRegistIP(myRegKey, Value, nStr);
        }

        /// <summary>
        /// CreateSubKey opens the key for writing, creating any missing intermediate keys, so the
        /// first write of a setting needs no prior setup.
        /// </summary>
        private void setRegist(string myRegKey, string Value, int nVal)
        {
            RegistryKey rk = null;
            try
            {
                //指定したパスのサブキーを開く。なければ作成する
                rk = Registry.CurrentUser.CreateSubKey(myRegKey);
                //値の作成
                rk.SetValue(Value, nVal, RegistryValueKind.DWord);
            }
            catch
            {
            }
            finally
            {
                if ((rk != null))
                {
                    //レジストリキーを閉じる
                    rk.Close();
                }
            }
        }
        /// ///////////////IP用追加分
        private void setRegistIP(string myRegKey, string Value, string nStr)
        {
            // A null nStr makes SetValue throw; the exception is caught and nothing is written.
            RegistryKey rk = null;
            try
            {
                //指定したパスのサブキーを開く。なければ作成する
                rk = Registry.CurrentUser.CreateSubKey(myRegKey);
                //値の作成
                rk.SetValue(Value, nStr, RegistryValueKind.String);
            }
            catch
            {
            }
            finally
            {
                if ((rk != null))
                {
                    //レジストリキーを閉じる
                    rk.Close();
                }
            }
        }

        /// <summary>
        /// Public counterpart of setRegistIP with an identical body: writes a REG_SZ and creates
        /// the key path if needed.
        /// </summary>
        public void setRegistString(string myRegKey, string Value, string nStr)
        {
            RegistryKey rk = null;
            try
            {
                //指定したパスのサブキーを開く。なければ作成する
                rk = Registry.CurrentUser.CreateSubKey(myRegKey);
                //値の作成
                rk.SetValue(Value, nStr, RegistryValueKind.String);
            }
            catch
            {
            }
            finally
            {
                if ((rk != null))
                {
                    //レジストリキーを閉じる
                    rk.Close();
                }
            }
        }

        public void SetRegLogonData(string myRegKey, string Value, string nStr)
        {
            // ToBase64String returns null for a null or empty input, so the write that follows
            // stores nothing and any earlier value stays in place.
            string strLog = ToBase64String(nStr);
            this.setRegistIP(myRegKey, Value, strLog);
        }

        /// <summary>
        /// Opens the key writable and passes false so a missing value is not an error. A missing
        /// key leaves rk null; the resulting exception is caught, making the call a no-op.
        /// </summary>
        public void DeleteRegistry(string name, string value)
        {
            RegistryKey rk = null;
            try
            {
                rk = Registry.CurrentUser.OpenSubKey(name, true);
                rk.DeleteValue(value, false);
            }
            catch
            {
            }
            finally
            {
                if (rk != null)
                {
                    rk.Close();
                    rk = null;
                }
            }
        }

        /// <summary>
        /// Null or empty input gives null, and a FormatException from invalid Base64 is caught and
        /// also gives null; "QUJD" decodes to "ABC".
        /// </summary>
        private static string fromBase64(string strOrigin)
        {
            string strBase64 = null;
            if (!string.IsNullOrEmpty(strOrigin))
            {
                try
                {
                    byte[] b = Convert.FromBase64String(strOrigin);
                    strBase64 = System.Text.Encoding.ASCII.GetString(b);
                }
                catch
                {

                }
            }

            return strBase64;
        }

        /// <summary>
        /// Characters outside ASCII become '?' before encoding, so "é" would round-trip as "?";
        /// "ABC" encodes to "QUJD".
        /// </summary>
        private static string ToBase64String(string strOrigin)
        {
            string strResult = null;
            if (!string.IsNullOrEmpty(strOrigin))
            {
                try
                {
                    byte[] bOrigin = System.Text.Encoding.ASCII.GetBytes(strOrigin);
                    strResult = Convert.ToBase64String(bOrigin);
                }
                catch
                {

                }
            }

            return strResult;
        }

    }
}
