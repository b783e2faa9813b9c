/*
 * Holds a main unit and its backup side by side as display strings. The Set properties take a
 * status or health code and store display text instead: "0" gives ACTIVE or OK, and any other
 * value, null included, gives STANDBY or NG.
 */
using System.Xml.Serialization;

namespace RDVRTool
{
    public class RedundantNDR
    {
        public string strMainLID { get; set; }
        public string strMainIPA { get; set; }
        public string strMainName { get; set; }
        public string strMainHealth { get; set; }
        public string strMainStatus { get; set; }
        public string strMainStName { get; set; }
        public string strMainChangeName { get; set; }
        /// <summary>
        /// Reading strMainSetStName returns the stored text, not the code that was set; setting "0"
        /// also puts the opposite text, STANDBY, in strMainChangeName.
        /// </summary>
        public string strMainSetStName
        {
            get
            {
                return strMainStName;
            }
            set
            {
                strMainStName = (value == "0") ? "ACTIVE" : "STANDBY";
                strMainChangeName = (value == "0") ? "STANDBY" : "ACTIVE";
            }
        }
        public string strMainStHealth { get; set; }
        public string strMainSetStHealth
        {
            get
            {
                return strMainStHealth;
            }
            set
            {
                strMainStHealth = (value == "0") ? "OK" : "NG";
            }
        }
        public string strMainBackupID { get; set; }
        public string strAction { get; set; }
        public string strBackupLID { get; set; }
        public string strBackupIPA { get; set; }
        public string strBackupName { get; set; }
        public string strBackupHealth { get; set; }
        public string strBackupStatus { get; set; }
        public string strBackupStName { get; set; }
        public string strBackupChangeName { get; set; }
        /// <summary>
        /// Same rule as on the main side: "1" gives STANDBY here and ACTIVE in strBackupChangeName.
        /// </summary>
        public string strBackupSetStName
        {
            get
            {
                return strBackupStName;
            }
            set
            {
                strBackupStName = (value == "0") ? "ACTIVE" : "STANDBY";
                strBackupChangeName = (value == "0") ? "STANDBY" : "ACTIVE";
            }
        }
        public string strBackupStHealth { get; set; }
        /// <summary>
        /// Any code other than "0", such as "2", gives NG.
        /// </summary>
        public string strBackupSetStHealth
        {
            get
            {
                return strBackupStHealth;
            }
            set
            {
                strBackupStHealth = (value == "0") ? "OK" : "NG";
            }
        }
    }
}
