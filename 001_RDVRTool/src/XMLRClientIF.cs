/*
 * Fetches redundancy data from a server through an RClientIF and turns each XML reply into plain
 * objects for the caller. Every public Get method follows the same path. It copies
 * m_strTargetIPaddr and m_nPortNo into the shared m_cClientIF, sends one GetRedundantCIF request
 * with a TLV type and an integer option array, saves the raw reply under the startup folder's xml
 * subfolder with writeLocalFile, and then reads chosen elements with LINQ to XML. The methods
 * return 0 on success, -1 when the request fails, and -3 when the reply cannot be read, and on
 * failure they put text in strErrMessage.
 */
namespace RDVRTool
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml.Linq;

    /// <summary>
    /// R-ServerへXML-CIF通信をする
    /// </summary>
    public class XMLRClientIF
    {

        /// <summary>取得結果正常</summary>
        private const int GET_RESULT_OK = 0;

        /// <summary>取得結果エラー</summary>
        private const int GET_RESULT_ERROR = -5;

        /// <summary>リトライ回数</summary>
        private const int RETRY_COUNT = 2;

        /// <summary>リトライ時間</summary>
        private const int RETRY_TIME = 1000;

        /// <summary>通信確認終了値</summary>
        private const int FINISH_PERCENT = 100;

        /// <summary>最小ドライブ容量</summary>
        private const int MINIMIZE_DRIVE_SIZE = 104857600;

        /// <summary>警告ドライブ容量</summary>
        private const int WARNING_DRIVE_SIZE = 524288000;

        /// <summary>R-Server通信用</summary>
        private RClientIF m_cClientIF;

        /// <summary>R-ServerのIPアドレス 書き込みはSetIpAddress関数で行っていること</summary>
        
        public string m_strTargetIPaddr { get; set; }

        /// <summary>R-Serverポート番号 書き込みはSetIpAddress関数で行っていること</summary>
        public uint m_nPortNo { get; set; }

        ///ユニットID
        public Int16 m_UnitID { get; set; }

        /// <summary>
        /// Only the failure paths of the Get methods write this, and each one overwrites any
        /// earlier text. A successful call leaves the last failure's message in place, so read it
        /// only right after a call returns a non-zero value.
        /// </summary>
        public string strErrMessage {get; set;}

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public XMLRClientIF()
        {
            // One client object serves every request on this instance, so the Get methods share
            // its IP address and port settings.
            m_cClientIF = new RClientIF();

            // Starts empty so that callers see an empty message before any call has failed.
            strErrMessage = "";
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~XMLRClientIF()
        {
            m_cClientIF = null;
        }

        /// <summary>
        /// DLLバージョン情報取得
        /// </summary>
        public string VersionInfo
        {
            get
            {
                // Passes through the client's own version text unchanged.
                return m_cClientIF.VersionInfo;
            }
        }

        /// <summary>
        ///  サテライトサーバ情報取得
        /// </summary>
        public int GetSatellite(ref List<Satellite> listSatellite)
        {
            ResultData localResult;

            // CIFポート番号を設定する
            m_cClientIF.SetIpAddress(m_strTargetIPaddr);
            // The address and port are copied into the client at the start of each request, so
            // changing m_strTargetIPaddr or m_nPortNo affects the next Get call. Both must be set
            // before the first call.
            m_cClientIF.setPortNo(m_nPortNo);

            RClientIF.TLV_TYPE eReqServerType = RClientIF.TLV_TYPE.Satellite;

            // The satellite request sends a single option value of 0, where the other requests
            // send a unit ID or control values.
            int[] optionParam = new int[] { 0 };
            localResult = m_cClientIF.GetRedundantCIF(eReqServerType, optionParam);


            if (localResult.ErrorCode != GET_RESULT_OK)
            {
                strErrMessage = "GetSatellite:GetRedundantCIF err";
                string errDetailed;
                // Only GetSatellite adds the client's error detail to the message; the other
                // methods report just the method name.
                m_cClientIF.GetErrorDetail(out errDetailed);
                strErrMessage += errDetailed;

                return -1;
            }

            // 本XMLファイルをアプリケーションのパスへ保存        
            writeLocalFile(Application.StartupPath + @"\xml", @"\Satellite.xml", localResult.XmlData);
          
            // 格納リスト初期化
            listSatellite.Clear();
            Satellite satData;


            try
            {
                // A reply that is not well-formed XML throws here and ends up in the catch below,
                // which returns -3.
                XElement xml = XElement.Parse(localResult.XmlData);
                

                if (xml == null)
                {
                    strErrMessage = "GetSatellite:XML illegal";
                    return -2;
                }


                // Descendants matches Unit elements at any depth and yields them in document
                // order, so the list keeps the order the server sent.
                var nodes = from n in xml.Descendants("Unit")
                            select n;

                // The query already holds the element that Descendants was called on, so clearing
                // this variable does not affect the loop below.
                xml = null;
           

                // すべての要素を取得
                foreach (XElement elem in nodes)
                {   //サテライト情報取得
                    satData = new Satellite();

                    // Casting a missing attribute to string gives null, so an absent attribute
                    // leaves that field null and does not throw.
                    satData.strUnitID = (string)elem.Attribute("UnitID");
                    satData.strUnitName = (string)elem.Attribute("UnitName");
                    satData.strMainIPA = (string)elem.Attribute("MainIPA");
                    satData.strBackupIPA = (string)elem.Attribute("BackupIPA");

                    // 情報を格納
                    listSatellite.Add(satData);
                    satData = null;
                }

                nodes = null;
            }
            catch (Exception ex)
            {
                // The list was cleared before parsing began, so if parsing throws midway the
                // caller gets an empty or partly filled list along with -3.
                strErrMessage = "GetSatellite:";
                strErrMessage += ex.Message;
                return -3;
            }
            finally
            {
                // The finally block also runs on the return statements inside try and catch, so
                // the reply is released on every exit path.
                localResult = null;
            }

            // 正常取得終了
            return GET_RESULT_OK;
        }

        /// <summary>
        ///  サーバ・ネットワーキング状態情報取得
        /// </summary>
        public int GetServerStatus(int nUnitID,ref ServerStatus serverStatus)
        {
            ResultData localResult;

            // CIFポート番号を設定する
            m_cClientIF.SetIpAddress(m_strTargetIPaddr);
            m_cClientIF.setPortNo(m_nPortNo);

            // 種別情報
            RClientIF.TLV_TYPE eReqServerType = RClientIF.TLV_TYPE.ServerStatus;
            // The unit ID is the only option value, so the server chooses which unit's status to
            // report.
            int[] optionParam = new int[] { nUnitID };
  
            localResult = m_cClientIF.GetRedundantCIF(eReqServerType, optionParam);

       
            if (localResult.ErrorCode != GET_RESULT_OK)
            {
                strErrMessage = "GetServerStatus:GetRedundantCIF err";
                return -1;
            }

            // 本XMLファイルをアプリケーションのパスへ保存        
            writeLocalFile(Application.StartupPath + @"\xml", @"\ServerStatus.xml", localResult.XmlData);

            // XMLデータ作成          
            try
            {

                XElement xml = XElement.Parse(localResult.XmlData);
                if (xml == null)
                {
                    strErrMessage = "GetServerStatus:GetRedundantCIF err";
                    return -2;
                }

                var nodes = from n in xml.Descendants("SystemStatus")
                            select n;
                xml = null;


                // すべての要素を取得
                foreach (XElement elem in nodes)
                {

                    // Each SystemStatus element overwrites the same fields. With two elements the
                    // second one's values remain, and with none the caller's object is left as it
                    // was while 0 is still returned.
                    serverStatus.strName = (string)elem.Attribute("name");
                    serverStatus.strMainStatus = (string)elem.Attribute("MainStatus");
                    serverStatus.strBackupStatus = (string)elem.Attribute("BackupStatus");
                    serverStatus.strAutoBackupMode = (string)elem.Attribute("AutoBackupMode");


        
                }

                nodes = null;
            }
            catch (Exception ex)
            {
                strErrMessage = "GetServerStatus:";
                strErrMessage += ex.Message;
                return -3;
            }
            finally
            {
                localResult = null;
            }

            // 正常取得終了
            return GET_RESULT_OK;
        }

        /// <summary>
        ///  アプライアンス／レコーダ冗長化情報取得
        /// </summary>
       public int GetRedundantStatus(int nUnitID, ref List<Redundant> listMainNDR,
            ref List<Redundant> listBackupNDR)
        {

            ResultData localResult;

            // CIFポート番号を設定する
            m_cClientIF.SetIpAddress(m_strTargetIPaddr);
            m_cClientIF.setPortNo(m_nPortNo);

            // 種別情報
            RClientIF.TLV_TYPE eReqServerType = RClientIF.TLV_TYPE.RedundantStatus;


            // As in GetServerStatus, the unit ID alone selects which unit's recorders are
            // reported.
            int[] optionParam = new int[] { nUnitID };
            localResult = m_cClientIF.GetRedundantCIF(eReqServerType, optionParam);

            if (localResult.ErrorCode != GET_RESULT_OK)
            {
                strErrMessage = "GetRedundantStatus:GetRedundantCIF err";              
                return -1;
            }

            // 本XMLファイルをアプリケーションのパスへ保存        
            writeLocalFile(Application.StartupPath + @"\xml", @"\RedundantStatus.xml", localResult.XmlData);

            // 格納リスト初期化
            listMainNDR.Clear();
            // Both lists are emptied before parsing, so any later failure leaves them empty or
            // partly filled, never holding results from an earlier call.
            listBackupNDR.Clear();

            // XMLデータ作成
          
            try
            {

                XElement xml = XElement.Parse(localResult.XmlData);

                if (xml == null)
                {
                    strErrMessage = "GetRedundantStatus:XML illegal";
                    return -2;
                }

                // Main recorders come from the first pass over the reply and backup recorders from
                // a second pass, and the two passes fill separate lists.
                var nodes = from n in xml.Descendants("MainRecorder")
                            select n;
                xml = null;
        

                // すべての要素を取得
                Redundant ndr;
                foreach (XElement elem in nodes)
                {   // 情報取得
                    ndr = new Redundant();
                    // For main recorders the ID comes from the LogicalID attribute; the backup
                    // pass below reads the ID attribute into the same field.
                    ndr.strLID = (string)elem.Attribute("LogicalID");           
                    ndr.strIPA = (string)elem.Attribute("IPA");
                    ndr.strName = (string)elem.Attribute("Title");
                    ndr.strHealth = (string)elem.Attribute("HealthStatus");
                    ndr.strStatus = (string)elem.Attribute("RedundantStatus");               
                    // Only main recorders carry BackupID. Redundant objects from the backup pass
                    // leave strBackupID unset.
                    ndr.strBackupID = (string)elem.Attribute("BackupID");
                   
                    // 情報を格納
                    listMainNDR.Add(ndr);
                  ndr = null;

                }
                nodes = null;

                // The same reply text is parsed a second time to get a fresh tree for the
                // BackupRecorder query.
                xml = XElement.Parse(localResult.XmlData);
         
                if (xml == null)
                {
                    strErrMessage = "GetRedundantStatus:Backup XML illegal";
                    return -2;
                }

                nodes = from n in xml.Descendants("BackupRecorder")
                        select n;
                xml = null;
                Redundant ndrb;
                foreach (XElement elem in nodes)
                {   // 情報取得
                    ndrb = new Redundant();
                    ndrb.strLID = (string)elem.Attribute("ID");                 
                    ndrb.strIPA = (string)elem.Attribute("IPA");
                    ndrb.strName = (string)elem.Attribute("Title");
                    ndrb.strHealth = (string)elem.Attribute("HealthStatus");
                    ndrb.strStatus = (string)elem.Attribute("RedundantStatus");               

                    // 情報を格納
                    listBackupNDR.Add(ndrb);
                    ndrb = null;

                }
                nodes = null;

            }
            catch (Exception ex)
            {
                strErrMessage = "GetRedundantStatus:";
                strErrMessage +=ex.Message;
                return -3;
            }
            finally
            {
                localResult = null;
            }

            // 正常取得終了
            return GET_RESULT_OK;
        }

        /// <summary>
        ///  起動切換ログ検索結果取得
        /// </summary>
        public int GetSwitchLog(ref List<Log> listLog)
        {
            ResultData localResult;

            // CIFポート番号を設定する
            m_cClientIF.SetIpAddress(m_strTargetIPaddr);
            m_cClientIF.setPortNo(m_nPortNo);

            // 種別情報
            RClientIF.TLV_TYPE eReqServerType = RClientIF.TLV_TYPE.SwitchOverLog;
            // FINISH_PERCENT (100) is sent as the only option value of the switchover-log request.
            int[] optionParam = new int[] { FINISH_PERCENT };
            // The reply is read for Log elements, each describing one switchover between a main
            // and a backup target.
            localResult = m_cClientIF.GetRedundantCIF(eReqServerType, optionParam);


            if (localResult.ErrorCode != GET_RESULT_OK)
            {
               
                strErrMessage = "GetSwitchLog:GetRedundantCIF err";

                return -1;
            }

            // 本XMLファイルをアプリケーションのパスへ保存        
            writeLocalFile(Application.StartupPath + @"\xml", @"\SwitchOverLog.xml", localResult.XmlData);

          
            // XMLデータ作成
            try
            {
                XElement xml = XElement.Parse(localResult.XmlData);
                if (xml == null)
                {
                 
                    strErrMessage = "GetSwitchLog:XML illegal";
                    return -2;
                }


                var nodes = from n in xml.Descendants("Log")
                            select n;
                xml = null;


                // すべての要素を取得
                Log log;


                // This list is cleared only after parsing succeeds. If the reply is not
                // well-formed XML, the caller's list keeps its earlier contents while -3 is
                // returned.
                listLog.Clear();

                foreach (XElement elem in nodes)
                {   //情報取得
                    log = new Log();
                    log.strID = (string)elem.Attribute("ID");
                    log.strDate = (string)elem.Attribute("Date");
                    // Target addresses and titles are stored under short field names.
                    // TargetMainIPA goes to strMainIPA, and likewise for the rest.
                    log.strMainIPA = (string)elem.Attribute("TargetMainIPA");
                    log.strBackupIPA = (string)elem.Attribute("TargetBackupIPA");
                    log.strMainName = (string)elem.Attribute("TargetMainTitle");
                    log.strBackupName = (string)elem.Attribute("TargetBackupTitle");

                    // 情報を格納
                    listLog.Add(log);
                    log = null;
                }

                nodes = null;
            }
            catch (Exception ex)
            {
                strErrMessage = "GetSwitchLog:";
                strErrMessage+= ex.Message;
                return -3;
            }
            finally
            {
                localResult = null;
            }

            // 正常取得終了
            return GET_RESULT_OK;
        }

        /// <summary>
        /// Saves a reply under path+fname only when path starts with a drive's root name; if no
        /// drive matches, nothing is written and 0 is returned. Returns 1 when the matching drive
        /// has 500MB or less free, -3 when it has 100MB or less and nothing is written, -1 on an
        /// access error, -2 on any other failure. Callers ignore the result, so a failed save never
        /// stops the fetch.
        /// </summary>
        public static int writeLocalFile(String path, String fname, String WriteData)
        {
            int iRet = 0;
            StreamWriter sw = null;
            Encoding unicodeEnc = null;


            try
            {
                // ドライブ情報取得
                DriveInfo[] drives = DriveInfo.GetDrives();
                // Every drive is checked, and the thresholds are tested only on a drive whose root
                // name, such as C:\, begins path. A drive that matches but is not ready throws
                // when its free space is read, which gives -2.
                foreach (DriveInfo driveInfo in drives)
                {
                    // 保存場所はありますか？
                    if (path.StartsWith(driveInfo.Name))
                    {

                        // エラーレベル（100MB以下）
                        if (driveInfo.AvailableFreeSpace <= MINIMIZE_DRIVE_SIZE)
                        {
                            iRet = -3;
                        }
                        else
                        {
                            // 警告レベル（500MB以下）
                            if (driveInfo.AvailableFreeSpace <= WARNING_DRIVE_SIZE)
                            {
                                iRet = 1;
                            }

                            // ファイル保存
                            unicodeEnc = new UnicodeEncoding(false, false);
                            // Creating a folder that already exists succeeds without change, so
                            // the first save and later saves take the same path.
                            System.IO.Directory.CreateDirectory(path);
                            // The false argument overwrites any earlier file of the same name, so
                            // each file holds only the newest reply. The text is written as
                            // little-endian UTF-16 with no byte order mark.
                            sw = new System.IO.StreamWriter(path + fname, false, unicodeEnc);
                            sw.Write(WriteData);
                            // If Write throws, the catch below closes the writer.
                            sw.Close();
                            unicodeEnc = null;
                            sw = null;
                        }
                    }
                }
            }
            catch (UnauthorizedAccessException)
            {
                unicodeEnc = null;
                sw = null;
                // Returns at once with -1 and skips the final return, so a warning value of 1 set
                // earlier is replaced.
                return -1;
            }
            catch (Exception)
            {
                // ファイル保存失敗
                unicodeEnc = null;
                if (sw != null)
                {
                    // Close releases the file even when its flush fails again.
                    try
                    {
                        sw.Close();
                    }
                    catch (Exception)
                    {
                    }
                }
                sw = null;
                // Any other I/O or argument error, such as a full disk during the write or an
                // invalid character in the path, ends here and overrides a warning value of 1.
                iRet = -2;
            }

            // 結果
            return iRet;
        }

        /// <summary>
        ///  ユニット情報取得
        /// </summary>
        public int GetUnitInfo(ref List<UnitInfo> listUinfo,int nControl,int nUser)
        {
        
            ResultData localResult;

            // CIFポート番号を設定する
            m_cClientIF.SetIpAddress(m_strTargetIPaddr);
            m_cClientIF.setPortNo(m_nPortNo);

            // 種別情報
            RClientIF.TLV_TYPE eReqServerType = RClientIF.TLV_TYPE.UnitInfo;


            // The two options are sent in the order nControl then nUser, and the server reads them
            // by position.
            int[] optionParam = new int[] { nControl,nUser };
            localResult = m_cClientIF.GetRedundantCIF(eReqServerType, optionParam);
       

            if (localResult.ErrorCode != GET_RESULT_OK)
            {
            
                strErrMessage = "GetUnitInfo:GetRedundantCIF err";
                return -1;
            }

            // 本XMLファイルをアプリケーションのパスへ保存        
            writeLocalFile(Application.StartupPath + @"\xml", @"\UnitInfo.xml", localResult.XmlData);

            // 格納リスト初期化
            listUinfo.Clear();

            // XMLデータ作成
            try
            {
                XElement xml = XElement.Parse(localResult.XmlData);
                if (xml == null)
                {
         
                    strErrMessage = "GetUnitInfo:XML illegal";
                    return -2;

                }

                var nodes = from n in xml.Descendants("Unit")
                            select n;
                xml = null;
           
                // すべての要素を取得
                foreach (XElement elem in nodes)
                {
                    // Reads the Unit elements as in GetSatellite, adding the database, map and GDB
                    // update-time attributes, which stay as text the way the server sent them.
                    UnitInfo uinfo = new UnitInfo();

                    uinfo.strUnitID = (string)elem.Attribute("UnitID");
                    uinfo.strUnitName = (string)elem.Attribute("UnitName");
                    uinfo.strMainIPA = (string)elem.Attribute("MainIPA");
                    uinfo.strBackupIPA = (string)elem.Attribute("BackupIPA");
                    // These times are stored as text and never parsed, so any format the server
                    // sends is accepted without error.
                    uinfo.strDBUpdateTime = (string)elem.Attribute("DBUpdateTime");
                    uinfo.strMapUpdateTime = (string)elem.Attribute("MapUpdateTime");
                    uinfo.strGDBUpdateTime = (string)elem.Attribute("GDBUpdateTime");

                    listUinfo.Add(uinfo);
                    uinfo = null;
                }

                nodes = null;
            }
            catch (Exception ex)
            {
                strErrMessage = "GetUnitInfo:";
                strErrMessage += ex.Message;
                return -3;
            }
            finally
            {
                localResult = null;
            }

            // 正常取得終了
            return GET_RESULT_OK;
        }
    }
}
