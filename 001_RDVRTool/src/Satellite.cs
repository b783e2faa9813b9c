/*
 * Holds one unit's ID, name and main and backup IP addresses as settable strings, and joins the ID
 * and name into one display text.
 */
namespace RDVRTool
{
    public class Satellite
    {
        //BUG3199: @002 omit the trim
        public string strUnitID { get; set; }                               // ID
        public string strUnitName { get; set; }                             // 名前
        public string strMainIPA { get; set; }                              // Main IPアドレス
        public string strBackupIPA { get; set; }                            // Backup IPアドレス

        // BUG2892:@005.Mod.Begin ComboBoxに名前単体が表示されていたので,NDRIDと名前を連結して返すプロパティ
        public string strUnitIDName
        {
            get
            {
                // With strUnitID "12" and strUnitName "Gate" this yields "12:Gate"; a null part
                // becomes empty text in the result.
                return string.Format("{0,0:D2}", strUnitID) + ":" + strUnitName;
            }
        }
        // @005.Mod.End
    }
}
