/*
 * Checks rules of the setup dialog, the settings key and the log writer without showing a window:
 * IP address checks on a formSetup created with a null owner, registry defaults and writes limited
 * by flags, and which log levels reach the daily log file according to logstart.dat beside the
 * program.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using RDVRTool;
using Xunit;

namespace Tests
{
    public class RulesTests
    {
        [Fact]
        public void CheckIPaddressNeedsFourOctetsUpTo255()
        {
            formSetup setup = new formSetup(null);
            Assert.True(setup.CheckIPaddress("192.168.0.1"));
            // The refused cases in turn: three octets, an octet of 256, a letter, an empty octet,
            // and a trailing dot.
            Assert.False(setup.CheckIPaddress("192.168.0"));
            Assert.False(setup.CheckIPaddress("192.168.0.256"));
            Assert.False(setup.CheckIPaddress("192.168.x.1"));
            Assert.False(setup.CheckIPaddress("192.168..1"));
            Assert.False(setup.CheckIPaddress("192.168.0."));
        }

        [Theory]
        [InlineData("", 0, 0, '.', false)]
        [InlineData("10.", 3, 0, '.', false)]
        [InlineData("192.168.", 8, 0, '1', true)]
        [InlineData("25", 2, 0, '6', false)]
        [InlineData("111.111.111.111", 15, 0, '1', false)]
        [InlineData("10.0.0.1", 5, 3, '9', true)]
        public void CheckCharIPaddressTestsTheTextAfterTheKey(string text, int start, int length, char key, bool expected)
        {
            formSetup setup = new formSetup(null);
            TextBox box = new TextBox();
            box.MaxLength = 15;
            box.Text = text;
            box.SelectionStart = start;
            box.SelectionLength = length;
            Assert.Equal(expected, setup.CheckCharIPaddress(box, key));
        }

        [Fact]
        public void RegistryWritesDefaultsThenOnlyFlaggedValues()
        {
            // Deleting the key makes the next constructor write its defaults, which are checked
            // below.
            Dialogs.ClearSettings();
            cRegistry reg = new cRegistry();
            Assert.Equal("000.000.000.000", reg.m_env.strTargetIPA);
            Assert.Equal(9090u, reg.m_env.nPort);
            Assert.Equal(30, reg.m_env.nUpdateInterval);
            Assert.Equal(30, reg.m_env.nLogInterval);
            Assert.Equal(0, reg.m_env.nLanguage);
            Assert.Equal(0, reg.m_nLogVisible);

            reg.m_env.strTargetIPA = "127.0.0.1";
            reg.m_env.nUpdateInterval = 60;
            reg.m_nLogVisible = 1;
            // Only the address and log-visible bits are written, so the changed update interval is
            // still 30 when read back.
            reg.WriteReg(cRegistry.FLAG_IPA | cRegistry.FLAG_LOGVISIBLE);

            cRegistry read = new cRegistry();
            Assert.Equal("127.0.0.1", read.m_env.strTargetIPA);
            Assert.Equal(30, read.m_env.nUpdateInterval);
            Assert.Equal(1, read.m_nLogVisible);
        }

        [Fact]
        public void LogWritesOnlyLevelsUpToLogstartDat()
        {
            string dat = Path.Combine(Application.StartupPath, "logstart.dat");
            // The file name is the prefix plus the two-digit day of the month; on the 7th, for
            // example, it is TestsLog07.log.
            string log = Path.Combine(Application.StartupPath, "logs", "TestsLog" + DateTime.Now.Day.ToString("00") + ".log");
            File.Delete(log);
            try
            {
                // With no logstart.dat, or with an empty one, nothing is logged, so the log file
                // must not exist.
                new LogWriteClass("TestsLog").OutputLog("before", LogLevel.NORMAL);
                File.WriteAllText(dat, "");
                new LogWriteClass("TestsLog").OutputLog("empty", LogLevel.NORMAL);
                Assert.False(File.Exists(log));

                // With "Level:2", NORMAL and DETAIL are written and DEVELOPER is not; the file
                // starts with a LogStart line.
                File.WriteAllText(dat, "Level:2\r\n");
                LogWriteClass logWrite = new LogWriteClass("TestsLog");
                logWrite.OutputLog("normal", LogLevel.NORMAL);
                logWrite.OutputLog("detail", LogLevel.DETAIL);
                logWrite.OutputLog("developer", LogLevel.DEVELOPER);

                string[] lines = File.ReadAllLines(log);
                Assert.Equal(3, lines.Length);
                Assert.EndsWith(" LogStart", lines[0]);
                Assert.EndsWith(" normal", lines[1]);
                Assert.EndsWith(" detail", lines[2]);

                // While another thread holds the log's lock past the 10 s wait, the line is dropped.
                using (ManualResetEvent held = new ManualResetEvent(false))
                using (ManualResetEvent done = new ManualResetEvent(false))
                {
                    // A separate thread holds the named mutex, since a mutex must be released by
                    // the thread that owns it; it keeps the mutex until done is set.
                    Thread holder = new Thread(() =>
                    {
                        using (Mutex mutex = new Mutex(false, "TestsLog"))
                        {
                            mutex.WaitOne();
                            held.Set();
                            done.WaitOne();
                            mutex.ReleaseMutex();
                        }
                    });
                    holder.Start();
                    held.WaitOne();
                    // The write gives up when its wait times out, so the file keeps three lines.
                    logWrite.OutputLog("locked", LogLevel.NORMAL);
                    done.Set();
                    holder.Join();
                }
                Assert.Equal(3, File.ReadAllLines(log).Length);
            }
            finally
            {
                // Both files are removed even when an assertion fails, so later runs start without
                // logstart.dat.
                File.Delete(dat);
                File.Delete(log);
            }
        }
    }
}
