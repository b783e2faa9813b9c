/*
 * Appends timestamped lines to per-day log files in a logs folder beside the executable, gated by
 * a level read once from logstart.dat. The constructor decides whether logging is on and at which
 * level. OutputLog filters each message against that level and prefixes the current time.
 * opeOutputLog_File serialises the write across threads and processes with a named mutex and
 * restarts a file when it belongs to another month. Every failure while writing is swallowed, so
 * logging never throws to the caller, but a line can be lost without notice.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Threading;

namespace RDVRTool
{
    public class LogWriteClass
    {
        /// <summary>
        /// The first line of logstart.dat looks like "Level:2". The prefix is removed below before
        /// the level is read.
        /// </summary>
        private const string LogStartDatFormat = "Level:";
        private const string LogTimeFormat = "yyyy/MM/dd HH:mm:ss.fffff";
        private const string LogStart = "LogStart";
        private const string LogDeleteBecauseError = "The file was deleted because of the error.";
        /// <summary>
        /// Stays false unless logstart.dat names level 1, 2 or 3; while it is false, OutputLog does
        /// nothing.
        /// </summary>
        private Boolean flgOutPutLog = false;
        private string _logFileName;
        private LogLevel _logLevel;
        /// <summary>
        /// Recreated on every write and named after the log file name, so all writers using the
        /// same name share one lock.
        /// </summary>
        private Mutex objMutex;

        public LogWriteClass(String logFileName)
        {
            // プログラムのフォルダを取得
            _logFileName = logFileName;
            // logstart.dat is looked for in the application folder, not the working directory.
            string logFilePath = Application.StartupPath;
            logFilePath += @"\logstart.dat";
            if (File.Exists(logFilePath))
            {
                String strText;

                using (StreamReader stream = new StreamReader(logFilePath))
                {
                    strText = stream.ReadLine();
                }
                // An empty file or first line is skipped; a missing or unknown level leaves logging
                // off.
                if (strText != null && strText.Length >= LogStartDatFormat.Length)
                {
                    // Level:を削除する。
                    strText = strText.Remove(0, LogStartDatFormat.Length);

                    int num;
                    // For example, "Level:2" leaves "2", which gives DETAIL; "Level:x" or
                    // "Level:4" leaves logging off.
                    if (int.TryParse(strText, out num))
                    {
                        switch (num)
                        {
                            case 1:
                                _logLevel = LogLevel.NORMAL;
                                flgOutPutLog = true;
                                break;
                            case 2:
                                _logLevel = LogLevel.DETAIL;
                                flgOutPutLog = true;
                                break;
                            case 3:
                                _logLevel = LogLevel.DEVELOPER;
                                flgOutPutLog = true;
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
        }

        public void OutputLog(String strLog, LogLevel logLevel)
        {
            if(flgOutPutLog)
            {
                // A message passes when its level is less than or equal to the configured level,
                // compared by the enum's underlying values.
                if(logLevel <= _logLevel)
                {
                    String strWriteLog;

                    strWriteLog = DateTime.Now.ToString(LogTimeFormat) + " " + strLog;

                    opeOutputLog_File(strWriteLog);
                }
            }
        }

        private void opeOutputLog_File(string strLog)
        {
            bool bLocked = false;
            try
            {
                objMutex = new Mutex(false, _logFileName);
                // After 10 s without the lock the line is dropped.
                if (objMutex.WaitOne(10000, false))
                {
                    bLocked = true;
                    // プログラムのフォルダを取得
                    string logFilePath = Application.StartupPath;
                    logFilePath += @"\logs\";

                    DateTime nowTime = DateTime.Now;
                    String strDay = nowTime.Day.ToString("00");
                    // The name carries only the day of month: name App on the 5th gives
                    // logs\App05.log, so the same file is reused on the 5th of every month.
                    String strLogFileName = logFilePath + _logFileName + strDay + ".log";
                    if (!File.Exists(strLogFileName))
                    {
                        // CreateDirectory does nothing if the logs folder already exists.
                        Directory.CreateDirectory(logFilePath);
                        using (StreamWriter stream = new StreamWriter(strLogFileName, false, Encoding.Default))
                        {
                            stream.WriteLine(DateTime.Now.ToString(LogTimeFormat) + " " + LogStart);
                            stream.WriteLine(strLog);
                        }
                    }
                    else
                    {
                        String strLogStart;
                        // ログの先頭行の時刻を確認
                        using (StreamReader stream = new StreamReader(strLogFileName))
                        {
                            strLogStart = stream.ReadLine();
                        }
                        // Only the timestamp part of the first line is kept, 25 chars, matching
                        // LogTimeFormat. A missing or shorter first line is kept whole, and one
                        // that does not parse resets the file below.
                        if (strLogStart != null && strLogStart.Length > LogTimeFormat.Length)
                        {
                            strLogStart = strLogStart.Remove(LogTimeFormat.Length);
                        }

                        // 日時として読み込み。
                        DateTime dt;
                        if (DateTime.TryParse(strLogStart, out dt))
                        {
                            // この月の初めのログかどうか？
                            if (dt.Month != DateTime.Now.Month)
                            {
                                using (StreamWriter stream = new StreamWriter(strLogFileName, false, Encoding.Default))
                                {
                                    stream.WriteLine(DateTime.Now.ToString(LogTimeFormat) + " " + LogStart);
                                    stream.WriteLine(strLog);

                                }
                            }
                            else
                            {
                                using (StreamWriter stream = new StreamWriter(strLogFileName, true, Encoding.Default))
                                {
                                    stream.WriteLine(strLog);
                                }

                            }
                        }
                        else
                        {
                            // A first line that is not a date restarts the file and records that
                            // it was reset.
                            using (StreamWriter stream = new StreamWriter(strLogFileName, false, Encoding.Default))
                            {
                                stream.WriteLine(DateTime.Now.ToString(LogTimeFormat) + " " + LogStart);
                                stream.WriteLine(DateTime.Now.ToString(LogTimeFormat) + " " + LogDeleteBecauseError);
                                stream.WriteLine(strLog);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any error, including failing to create the mutex or open the file, drops the
                // line.
                return;
            }
            finally
            {
                // ReleaseMutex is called only when WaitOne succeeded, because releasing a mutex
                // this thread does not own throws.
                if (bLocked)
                {
                    objMutex.ReleaseMutex();
                }
                objMutex.Close();
            }
        }
    }
}
