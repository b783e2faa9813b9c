/*
 * Plain settable string properties holding one redundant unit's values, with no checks or
 * conversion.
 */
using System.Xml.Serialization;

namespace RDVRTool
{
    public class Redundant
    {
        public string strLID { get; set; }
        public string strIPA { get; set; }
        public string strName { get; set; }
        public string strHealth { get; set; }
        public string strStatus { get; set; }
        public string strBackupID { get; set; }
    }
}
