/*
 * Starts an RServer on port 0, so the system chooses a free port, which Port reports afterwards.
 * It serves reply files from the data folder beside the test binaries, or from a given folder for
 * tests that need altered replies. Client returns an XMLRClientIF aimed at it, and Dispose stops
 * the server.
 */
using System;
using System.IO;
using ASC970Server;

namespace Tests
{
    /// <summary>
    /// The R-Server stand-in on a free port of 127.0.0.1, serving a folder of replies.
    /// </summary>
    public sealed class RServerFixture : IDisposable
    {
        public readonly string DataFolder;
        private readonly RServer m_server;

        public RServerFixture()
            : this(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"))
        {
        }

        internal RServerFixture(string strDataFolder)
        {
            DataFolder = strDataFolder;
            m_server = new RServer(0, strDataFolder);
            m_server.Start();
        }

        public uint Port
        {
            get { return (uint)m_server.Port; }
        }

        public RDVRTool.XMLRClientIF Client()
        {
            RDVRTool.XMLRClientIF client = new RDVRTool.XMLRClientIF();
            client.m_strTargetIPaddr = "127.0.0.1";
            client.m_nPortNo = Port;
            return client;
        }

        public void Dispose()
        {
            m_server.Stop();
        }
    }
}
