/*
 * Starts a Python pyftpdlib FTP server as a child process on a loopback port found free just
 * before, serving a new temporary folder. The constructor blocks until that port accepts a
 * connection, so the server is usable as soon as construction returns. Tests read and write files
 * through Folder to see what the server received or will send, and Dispose kills the process and
 * deletes the folder with everything in it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace Tests
{
    /// <summary>
    /// Debian's pyftpdlib on a free port of 127.0.0.1, with the ASC970's FTP account, serving a
    /// new temporary folder.
    /// </summary>
    public sealed class FtpServer : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        public readonly uint Port = Dialogs.ClosedPort();
        private readonly Process m_process;

        public FtpServer()
        {
            Directory.CreateDirectory(Folder);
            // The -w flag gives the account write permission, which the upload tests need.
            ProcessStartInfo info = new ProcessStartInfo("/usr/bin/python3",
                "-m pyftpdlib -i 127.0.0.1 -p " + Port + " -w -u admin -P '<ftp-password>' -d " + Folder);
            info.UseShellExecute = false;
            info.RedirectStandardError = true;
            m_process = Process.Start(info);
            // Reading standard error asynchronously keeps the pipe drained, so the server's
            // logging cannot fill it and stall the process.
            m_process.BeginErrorReadLine();
            // Polls up to 100 times, 100 ms apart, about ten seconds in all; the first successful
            // connect returns, and running out of tries throws.
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    new TcpClient("127.0.0.1", (int)Port).Close();
                    return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            throw new InvalidOperationException("pyftpdlib did not start");
        }

        public string Address
        {
            get { return "127.0.0.1:" + Port; }
        }

        public void Dispose()
        {
            // WaitForExit after Kill lets the process end before its served folder is deleted.
            m_process.Kill();
            m_process.WaitForExit();
            Directory.Delete(Folder, true);
        }
    }
}
