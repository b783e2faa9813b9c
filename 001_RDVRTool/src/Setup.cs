/*
 * Holds the five connection and display settings (target address, port, two refresh intervals in
 * seconds and a language index) as one mutable record that can be built from values, from defaults
 * or as a copy of another.
 */
namespace RDVRTool
{
    public class Setup
    {
        public string strTargetIPA { get; set; }
        public uint nPort { get; set; }
        public int nUpdateInterval { get; set; }
        public int nLogInterval { get; set; }
        public int nLanguage { get; set; }

        public Setup(string strTargetIPA, uint nPort, int nUpdateInterval, int nLogInterval, int nLanguage)
        {
            this.strTargetIPA = strTargetIPA;
            this.nPort = nPort;
            this.nUpdateInterval = nUpdateInterval;
            this.nLogInterval = nLogInterval;
            this.nLanguage = nLanguage;
        }

        /// <summary>
        /// Defaults: no address, port 9090, both intervals 30 and language 0.
        /// </summary>
        public Setup()
            : this(null, 9090u, 30, 30, 0)
        {
        }

        public Setup(Setup prev)
        {
            strTargetIPA = prev.strTargetIPA;
            nPort = prev.nPort;
            nUpdateInterval = prev.nUpdateInterval;
            nLogInterval = prev.nLogInterval;
            nLanguage = prev.nLanguage;
        }
    }
}
