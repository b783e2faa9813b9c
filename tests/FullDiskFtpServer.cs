/*
 * Plays just enough of an FTP server on loopback to make an upload fail only at its very end. A
 * background task accepts a single control connection and answers login and any unknown command
 * with success. It records the data port given by PORT, and on STOR connects to that port, reads
 * the data to its end, then replies 552. The client thus sees a normal start of transfer, and only
 * the final reply tells it the upload failed.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace Tests
{
    /// <summary>
    /// An FTP server on a free port of 127.0.0.1 whose disk is full: it takes one upload in active
    /// mode, then refuses it in its final reply, as a real server does when the write fails.
    /// </summary>
    public sealed class FullDiskFtpServer : IDisposable
    {
        private readonly TcpListener m_listener = new TcpListener(IPAddress.Loopback, 0);

        public FullDiskFtpServer()
        {
            m_listener.Start();
            // Serve runs on the thread pool, so the constructor returns as soon as the listener is
            // up and a client can connect right away.
            Task.Run(() => Serve());
        }

        public string Address
        {
            get { return "127.0.0.1:" + ((IPEndPoint)m_listener.LocalEndpoint).Port; }
        }

        private void Serve()
        {
            // Only one control connection is ever accepted; once it closes, Serve ends.
            using (TcpClient control = m_listener.AcceptTcpClient())
            using (StreamReader reader = new StreamReader(control.GetStream()))
            using (StreamWriter writer = new StreamWriter(control.GetStream()))
            {
                writer.AutoFlush = true;
                writer.Write("220 Ready\r\n");
                int nDataPort = 0;
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string[] words = line.Split(' ');
                    switch (words[0])
                    {
                        case "USER":
                            writer.Write("331 Password required\r\n");
                            break;
                        case "PASS":
                            writer.Write("230 Logged in\r\n");
                            break;
                        case "PWD":
                            writer.Write("257 \"/\"\r\n");
                            break;
                        case "PORT":
                            string[] numbers = words[1].Split(',');
                            // PORT carries h1,h2,h3,h4,p1,p2 and the port is p1*256+p2; for
                            // example "127,0,0,1,200,10" gives 200*256+10 = 51210.
                            nDataPort = int.Parse(numbers[4]) * 256 + int.Parse(numbers[5]);
                            writer.Write("200 PORT command successful\r\n");
                            break;
                        case "STOR":
                            writer.Write("150 Opening data connection\r\n");
                            // Active mode: the server opens the data connection to the client,
                            // always on loopback, whatever host PORT named.
                            using (TcpClient data = new TcpClient("127.0.0.1", nDataPort))
                            {
                                // Reading to end of stream waits until the client closes the data
                                // connection after sending the whole file, so the 552 arrives
                                // after the full upload.
                                data.GetStream().CopyTo(Stream.Null);
                            }
                            writer.Write("552 Insufficient storage space\r\n");
                            break;
                        default:
                            writer.Write("200 OK\r\n");
                            break;
                    }
                }
            }
        }

        public void Dispose()
        {
            // Stops accepting; a control connection already being served is not closed here.
            m_listener.Stop();
        }
    }
}
