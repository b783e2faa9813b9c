using System;

namespace RDVRTool
{
    /// <summary>
    /// ログ出力クラス
    /// </summary>
    public class logOutput
    {
        #region 定数

        /// <summary>ログファイル名</summary>
        private const String STR_LOG_FILE_NAME = "RDVRTool_log";
        #endregion

        /// <summary>
        /// ログメッセージ出力(標準出力のみ)
        /// </summary>
        /// <param name="strLog">ログ文字列</param>
        /// <param name="eLevel">ログレベル（enum型）</param>
        public void OutputLog(String strLog, LogLevel eLevel)
        {
            // ログ書き込みクラス作成
            LogWriteClass logWrite = new LogWriteClass(STR_LOG_FILE_NAME);

            // ログ出力
            logWrite.OutputLog(strLog, eLevel);
        }
    }

    /// <summary>ログレベル</summary>
    public enum LogLevel
    {
        /// <summary>
        /// Numbered from 1; higher values mean more detailed output.
        /// </summary>
        NORMAL = 1,        // 通常
        DETAIL = 2,        // 詳細
        DEVELOPER = 3,     // デバッグ
    }

    
}
