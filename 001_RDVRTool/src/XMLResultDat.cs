/*
 * Defines plain data holders and a settings store kept in the registry. cRegistry's constructor
 * loads a Setup and a log-view flag from two subkeys under the current user's hive, seeding any
 * missing value with its default. WriteReg later saves chosen fields back, picked by a bit mask of
 * FLAG_ constants. ResultData and XMLResultDat each pair an error code with an XML string;
 * UnitInfo and Log are string-only records.
 */
using System;
using Microsoft.Win32;

namespace RDVRTool
{
    public class ResultData
    {
        private int _errcode;
        private string _xmlData;

        /// <summary>
        /// Starts with error code -1 and null XML data, unlike XMLResultDat, whose auto properties
        /// start at 0 and null.
        /// </summary>
        public ResultData()
        {
            _errcode = -1;
            _xmlData = null;
        }

        public int ErrorCode
        {
            get
            {
                return _errcode;
            }
            set
            {
                _errcode = value;
            }
        }

        public string XmlData
        {
            get
            {
                return _xmlData;
            }
            set
            {
                _xmlData = value;
            }
        }
        
    }

    public class XMLResultDat
    {
        public int ErrorCode { get; set; }
        public string XmlData { get; set; }
    }

    
     public class cRegistry
    { 
        /// <summary>
        /// Current settings: the constructor fills them and WriteReg saves from them, so callers
        /// change fields here before calling WriteReg.
        /// </summary>
        public Setup     m_env { get; set; }
        public int      m_nLogVisible { get; set; }


        //------------------------------------ 
        public const string PRODUCT_KEY = "SOFTWARE\\Lorvolin\\RDVRTool";
        /// <summary>
        /// Appended to PRODUCT_KEY to form the subkey path for connection settings; VIEW_KEY forms
        /// the path for the log-view flag.
        /// </summary>
        public const string SETTING_KEY = "\\Settings";

        /// <summary>
        /// Has all 32 low bits set, so passing it to WriteReg selects every flag.
        /// </summary>
        public const ulong FLAG_MASK = 0xffffffff;

        /// <summary>
        /// The single-bit FLAG_ constants can be combined with |; for example FLAG_IPA |
        /// FLAG_LOG_SEC (0x5) makes WriteReg write only the address and the log interval.
        /// </summary>
        public const ulong FLAG_IPA = 0x00000001;
        /// <summary>
        /// Names the string value that holds the target address; the DEF_ fields are the values
        /// written when a name is missing.
        /// </summary>
        public const string TARGET_IPA = "ASC970";
        public static string DEF_TARGET_IPA = "000.000.000.000";

        public const ulong FLAG_UPDATE_SEC = 0x00000002;
        public const string UPDATE_SEC = "Update Interval";
        public static int DEF_UPDATE_SEC = 30;

        public const ulong FLAG_LOG_SEC = 0x00000004;
        public const string LOG_SEC = "Log Interval";
        public static int DEF_LOG_SEC = 30;

        public const ulong FLAG_LANGUAGE = 0x00000008;
        public const string LANGUAGE_KEY = "Language";
        public const string VIEW_KEY = "\\View";
        public const ulong FLAG_TARGET_PORT = 0x00000010;
        public const string TARGET_PORT = "Target Port";
        public static int DEF_TARGET_PORT = 9090;

        public const ulong FLAG_LOGVISIBLE = 0x0000000010;
        public const string LOG_VISIBLE = "LogView visible";

        public const int DEF_LOG_VISIBLE = 0;
        public static int DEF_LANGUAGE_KEY = (int)lang_id.English;

        /// <summary>
        /// The numeric order matters: 0 and 1 match the order of items in the setup dialog's
        /// language box, which stores its selected index as the language.
        /// </summary>
        public enum lang_id
        {
            English,
            Chinese,
            Custom,
        }


        //------------------------------------

        /// <summary>
        /// construction
        /// </summary>
        public cRegistry()
        {
            // Defaults are set first so that each value missing from the registry is kept in
            // memory and also written back below.
            m_env = new Setup();
            m_env.strTargetIPA = DEF_TARGET_IPA;
            m_env.nPort = (uint)DEF_TARGET_PORT;
            m_env.nUpdateInterval = DEF_UPDATE_SEC;
            m_env.nLogInterval = DEF_LOG_SEC;
            m_env.nLanguage = DEF_LANGUAGE_KEY;

            m_nLogVisible = DEF_LOG_VISIBLE;

            // CreateSubKey opens the key or creates it when it is absent, so a first run gets both
            // subkeys and a full set of default values.
            RegistryKey settingKey = Registry.CurrentUser.CreateSubKey(PRODUCT_KEY + SETTING_KEY);
            RegistryKey viewKey = Registry.CurrentUser.CreateSubKey(PRODUCT_KEY + VIEW_KEY);

	    // Each block follows one pattern: a missing value is seeded with the current default, and
	    // an existing one replaces it. On a fresh profile port 9090 is written, while a stored
	    // 8080 would be read into nPort.
	    if (settingKey.GetValue(TARGET_IPA) == null)
            {
                settingKey.SetValue(TARGET_IPA, m_env.strTargetIPA, RegistryValueKind.String);
            }
            else
            {
                m_env.strTargetIPA = (string)settingKey.GetValue(TARGET_IPA);
            }

            if (settingKey.GetValue(TARGET_PORT) == null)
            {
                settingKey.SetValue(TARGET_PORT, m_env.nPort, RegistryValueKind.DWord);
            }
            else
            {
                // DWORD values come back boxed as int, so the port is unboxed as int and then
                // converted to uint.
                int nTarget = (int)settingKey.GetValue(TARGET_PORT);

                m_env.nPort = (uint)nTarget;
            }
            
            
            if (settingKey.GetValue(UPDATE_SEC) == null)
            {
                settingKey.SetValue(UPDATE_SEC, m_env.nUpdateInterval, RegistryValueKind.DWord);
            }
            else
            {
                m_env.nUpdateInterval = (int)settingKey.GetValue(UPDATE_SEC);
            }

            
            if (settingKey.GetValue(LOG_SEC) == null)
            {
                settingKey.SetValue(LOG_SEC, m_env.nLogInterval, RegistryValueKind.DWord);
            }
            else
            {
                m_env.nLogInterval = (int)settingKey.GetValue(LOG_SEC);
            }

            
            if (settingKey.GetValue(LANGUAGE_KEY) == null)
            {
                settingKey.SetValue(LANGUAGE_KEY, m_env.nLanguage, RegistryValueKind.DWord);
            }
            else
            {
                m_env.nLanguage = (int)settingKey.GetValue(LANGUAGE_KEY);
            }


            if (viewKey.GetValue(LOG_VISIBLE) == null)
            {
                viewKey.SetValue(LOG_VISIBLE, m_nLogVisible, RegistryValueKind.DWord);
            }
            else
            {
                m_nLogVisible = (int)viewKey.GetValue(LOG_VISIBLE);
            }

            // Closing releases both handles; the keys are reopened on each call rather than held.
            settingKey.Close();
            viewKey.Close();
        }

        /// <summary>
        /// this function writes local infomation to registry
        /// </summary>
        /// <param name="nFlags">Write flags</param>
        public void WriteReg(ulong nFlags)
        {
            // Only values whose bit is set in nFlags are written; with nFlags 0 both keys are
            // opened and closed with nothing saved.
            RegistryKey settingKey = Registry.CurrentUser.CreateSubKey(PRODUCT_KEY + SETTING_KEY);
            RegistryKey viewKey = Registry.CurrentUser.CreateSubKey(PRODUCT_KEY + VIEW_KEY);

            if ((nFlags & FLAG_IPA) == FLAG_IPA)
            {
                settingKey.SetValue(TARGET_IPA, m_env.strTargetIPA, RegistryValueKind.String);
            }
            if ((nFlags & FLAG_TARGET_PORT) == FLAG_TARGET_PORT)
            {
                settingKey.SetValue(TARGET_PORT, m_env.nPort, RegistryValueKind.DWord);
            }
            if ((nFlags & FLAG_UPDATE_SEC) == FLAG_UPDATE_SEC)
            {
                settingKey.SetValue(UPDATE_SEC, m_env.nUpdateInterval, RegistryValueKind.DWord);
            }
            if ((nFlags & FLAG_LOG_SEC) == FLAG_LOG_SEC)
            {
                settingKey.SetValue(LOG_SEC, m_env.nLogInterval, RegistryValueKind.DWord);
            }
            if ((nFlags & FLAG_LANGUAGE) == FLAG_LANGUAGE)
            {
                settingKey.SetValue(LANGUAGE_KEY, m_env.nLanguage, RegistryValueKind.DWord);
            }
            if ((nFlags & FLAG_TARGET_PORT) == FLAG_TARGET_PORT)
            {
                viewKey.SetValue(LOG_VISIBLE, m_nLogVisible, RegistryValueKind.DWord);
            }

            settingKey.Close();
            viewKey.Close();
        }
    }

   //********************************************************************************************
       
    public class UnitInfo
    {
        public string strUnitID { get; set; }
        public string strUnitName { get; set; }
        public string strMainIPA { get; set; }
        public string strBackupIPA { get; set; }
        public string strDBUpdateTime { get; set; }
        public string strMapUpdateTime { get; set; }
        public string strGDBUpdateTime { get; set; }
    }

       
    public class Log
    {
        public string strID { get; set; }
        public string strDate { get; set; }
        public string strMainName { get; set; }
        public string strMainIPA { get; set; }
        public string strBackupIPA { get; set; }
        public string strBackupName { get; set; }
        public string strGenString { get; set; }
    }
}
