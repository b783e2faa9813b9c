/*
 * Four plain string properties for server status values; nothing checks or converts them.
 */
using System.Xml.Serialization;

namespace RDVRTool
{
    public class ServerStatus
    {
        public string strName { get; set; }
        public string strMainStatus { get; set; }
        public string strBackupStatus { get; set; }
        public string strAutoBackupMode { get; set; }
    }
}
