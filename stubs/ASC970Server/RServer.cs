// Plain stand-in for the ASC970's R-Server, which cannot be had here. It answers RClientIF's TLV
// requests with the XML files of a data folder; it is not the real server.
//   ASC970Server.exe <port> <data folder>
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ASC970Server
{
    public class RServer
    {
        private const int TYPESIZE = 8;

        private readonly TcpListener m_listener;
        private readonly string m_strDataFolder;

        public RServer(int nPort, string strDataFolder)
        {
            m_listener = new TcpListener(IPAddress.Loopback, nPort);
            m_strDataFolder = strDataFolder;
        }

        public int Port
        {
            get { return ((IPEndPoint)m_listener.LocalEndpoint).Port; }
        }

        /// <summary>
        /// Starts listening and answers connections on a background thread.
        /// </summary>
        public void Start()
        {
            m_listener.Start();
            Thread thread = new Thread(Serve);
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            m_listener.Stop();
        }

        private void Serve()
        {
            try
            {
                while (true)
                {
                    using (TcpClient client = m_listener.AcceptTcpClient())
                    {
                        try
                        {
                            Answer(client);
                        }
                        catch (IOException)
                        {
                            // A request that ends early gets no answer.
                        }
                    }
                }
            }
            catch (SocketException)
            {
                // Stop() ends the wait for a connection.
            }
            catch (ObjectDisposedException)
            {
            }
        }

        private void Answer(TcpClient client)
        {
            NetworkStream ns = client.GetStream();
            string strType = ReadChars(ns, TYPESIZE);
            string strParam = null;
            // Parameters follow the type only when the request has any: an 8-hex-digit length,
            // then "P000000n" tags, each with an 8-hex-digit length and its value.
            if (client.Client.Poll(500000, SelectMode.SelectRead) && client.Available > 0)
            {
                string strParams = ReadChars(ns, Convert.ToInt32(ReadChars(ns, TYPESIZE), 16));
                int nValueLen = Convert.ToInt32(strParams.Substring(TYPESIZE, TYPESIZE), 16);
                strParam = strParams.Substring(TYPESIZE * 2, nValueLen);
            }

            string strName = FileName(strType);
            string strText = null;
            if (strName != null)
            {
                string strPath = Path.Combine(m_strDataFolder, strName + "_" + strParam + ".xml");
                if (strParam == null || !File.Exists(strPath))
                {
                    strPath = Path.Combine(m_strDataFolder, strName + ".xml");
                }
                if (File.Exists(strPath))
                {
                    strText = File.ReadAllText(strPath, Encoding.UTF8);
                }
            }

            string strStatus = (strText == null) ? "1" : "0";
            string strBody = "P0000000" + strStatus.Length.ToString("X8") + strStatus
                + "P0000001" + (strText ?? "").Length.ToString("X8") + strText;
            StreamWriter sw = new StreamWriter(ns, new UTF8Encoding(false));
            sw.Write(strType.Substring(0, TYPESIZE - 1) + "R" + strBody.Length.ToString("X8") + strBody);
            sw.Flush();
        }

        /// <summary>
        /// Reads straight from the socket, without a reader's read-ahead, so that what is left
        /// stays visible to Poll; requests hold ASCII only.
        /// </summary>
        private static string ReadChars(NetworkStream ns, int nCount)
        {
            byte[] buffer = new byte[nCount];
            int nRead = 0;
            while (nRead < nCount)
            {
                int n = ns.Read(buffer, nRead, nCount - nRead);
                if (n == 0)
                {
                    throw new IOException("The request ended early.");
                }
                nRead += n;
            }
            return Encoding.ASCII.GetString(buffer);
        }

        /// <summary>
        /// The file that answers a request type, or null for an unknown type.
        /// </summary>
        private static string FileName(string strType)
        {
            switch (strType)
            {
                case "RD00001S":
                    return "RedundantStatus";
                case "RD00002S":
                    return "ServerStatus";
                case "RD00003S":
                    return "Satellite";
                case "RD00004S":
                    return "SwitchOverLog";
                case "CL00001S":
                    return "UnitInfo";
                default:
                    return null;
            }
        }

        public static void Main(string[] args)
        {
            RServer server = new RServer(int.Parse(args[0]), args[1]);
            server.Start();
            Console.WriteLine("R-Server stand-in on 127.0.0.1:" + server.Port + ", data in " + args[1]);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
