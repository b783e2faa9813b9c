/*
 * Fetches status XML from a remote server over a plain TCP socket, using a fixed-width text
 * framing of type, hex length and tagged values, and can also read the same data from a local
 * file. Callers set the server address and port first, then call GetRedundantCIF with a message
 * type and its integer arguments. That method picks the request and reply type strings, encodes
 * the arguments with composeTLV, and calls getRemoteFile up to three times, opening a new
 * connection per attempt. The result is a ResultData holding an RTN_CODE as ErrorCode and, only on
 * success, the XML text; strErrMessage keeps the latest failure detail.
 */
using System;
using System.Text;
using System.Net.Sockets;
using System.IO;
using System.Security.Cryptography;
using System.Diagnostics;
using System.Reflection;
using System.Linq;

namespace RDVRTool
{
    public class RClientIF
    {
        #region ファイル名定義

        /// <summary>
        /// Each name starts with a backslash so it can be appended directly to a folder path.
        /// </summary>
        public const string RedundantStatus_xml = @"\RedundantStatus.xml";
        public const string ServerStatus_xml = @"\ServerStatus.xml";
        public const string Satellite_xml = @"\Satellite.xml";
        public const string SwitchOverLog_xml = @"\SwitchOverLog.xml";
        public const string UnitInfo_xml = @"\UnitInfo.xml";

        #endregion ファイル名定義

        #region メンバ
        /// <summary>
        /// Three attempts in all, with a 1000 ms pause after each failed one.
        /// </summary>
        private const int m_nRetryCount = 3;   // リトライ回数
        private const int m_nRetryMsec = 1000; // リトライ間隔 

        public const int UNITID_MIN = 0;
        /// <summary>
        /// Unit ids 0 through 64 inclusive are accepted for RedundantStatus and ServerStatus.
        /// </summary>
        public const int UNITID_MAX = 64;

        #region TLVメッセージ
        // TLVメッセージ基本
        private const int TYPESIZE = 8;       // TYPE長
        /// <summary>
        /// Upper bound on the reply body length; a larger declared length is rejected as formaterr
        /// before any body is read.
        /// </summary>
        private const int RSIZE = 8192;       // メッセージサイズ最大
        /// <summary>
        /// Applied to both send and receive on the socket; a read that waits longer fails as
        /// networkerr.
        /// </summary>
        private const int TIMEOUT = 60000;    // ソケット通信タイムアウト[ms]
        // RD用固定メッセージ
        private const string RD_HEAD_MESSAGE = "RD";
        /// <summary>
        /// A type string is a two-letter head, a five-digit number and S for a request or R for a
        /// reply, 8 characters in all.
        /// </summary>
        private const string CL_TAIL_MESSAGE = "S";
        private const string RES_TAIL_MESSAGE = "R";
        /// <summary>
        /// Value tags inside a body; in a reply, the first value is the status and the second is
        /// the file text.
        /// </summary>
        private const string PARAM1 = "P0000000";
        private const string PARAM2 = "P0000001";
        private const string PARAM3 = "P0000002";
        private const string PARAM4 = "P0000003";
        // CL用固定メッセージ
        private const string HEAD_MESSAGE = "CL";
        #endregion TLVメッセージ

        // 接続情報
        private string _serverip;   // サーバIPアドレス
        private uint _serverport;   // サーバポート

        #endregion

        public RClientIF()
        {

        }

        /// <summary>
        /// サーバのIPアドレスを設定する
        /// </summary>
        /// <param name="ipaddr">ｻｰﾊﾞのIPｱﾄﾞﾚｽ</param>
        /// <returns></returns>
        public int SetIpAddress(string ipaddr)
        {
            // A null address is refused, and the previously set address is kept.
            if (ipaddr == null)
            {
                return -1;
            }

            _serverip = ipaddr;

            return 0;
        }

        #region IF関数
        /// <summary>
        /// サーバのポートを設定する
        /// </summary>
        /// <param name="portno">ﾎﾟｰﾄ番号</param>
        /// <returns>常に0</returns>
        public int setPortNo(uint portno)
        {
            this._serverport = portno;
            return 0;
        }

        /// <summary>
        /// RD共通関数
        /// 　冗長監視画面で使用する情報の取得
        /// </summary>
        /// <param name="eType">取得する情報ﾀｲﾌﾟ</param>
        /// <param name="parameters">引数(UnitID等)</param>
        /// <returns>取得結果情報</returns>
        public ResultData GetRedundantCIF(RClientIF.TLV_TYPE eType, params int[] parameters)
        {
            // ErrorCode starts at 0, the success value, until it is set below.
            ResultData resdata = new ResultData();

            string clmessage;
            string resmessage;
            RTN_CODE returnCode;
            string sendMessage;
            string resXmlStr;
            int count;

            switch (eType)
            {
                case RClientIF.TLV_TYPE.RedundantStatus:
                    // For example, RedundantStatus sends type RD00001S and expects RD00001R back.
                    clmessage = RD_HEAD_MESSAGE + "00001" + CL_TAIL_MESSAGE;
                    resmessage = RD_HEAD_MESSAGE + "00001" + RES_TAIL_MESSAGE;
                    break;
                case RClientIF.TLV_TYPE.ServerStatus:
                    clmessage = RD_HEAD_MESSAGE + "00002" + CL_TAIL_MESSAGE;
                    resmessage = RD_HEAD_MESSAGE + "00002" + RES_TAIL_MESSAGE;
                    break;
                case RClientIF.TLV_TYPE.Satellite:
                    clmessage = RD_HEAD_MESSAGE + "00003" + CL_TAIL_MESSAGE;
                    resmessage = RD_HEAD_MESSAGE + "00003" + RES_TAIL_MESSAGE;
                    break;
                case RClientIF.TLV_TYPE.SwitchOverLog:
                    clmessage = RD_HEAD_MESSAGE + "00004" + CL_TAIL_MESSAGE;
                    resmessage = RD_HEAD_MESSAGE + "00004" + RES_TAIL_MESSAGE;
                    break;
                case RClientIF.TLV_TYPE.UnitInfo:
                    // UnitInfo uses the CL head with the same number as RedundantStatus, so the
                    // two types differ only in the head.
                    clmessage = HEAD_MESSAGE + "00001" + CL_TAIL_MESSAGE;
                    resmessage = HEAD_MESSAGE + "00001" + RES_TAIL_MESSAGE;
                    break;
                default:
                    resdata.ErrorCode = (int)RTN_CODE.paramerr;
                    return (resdata);
            }

            returnCode = RTN_CODE.success;

            sendMessage = null;

            switch (eType)
            {
                case RClientIF.TLV_TYPE.RedundantStatus:
                case RClientIF.TLV_TYPE.ServerStatus:
                    // These two types read parameters[0] as a unit id in 0..64; calling them
                    // with no parameters throws IndexOutOfRangeException instead of returning
                    // paramerr.
                    if ((parameters[0] < UNITID_MIN) || (UNITID_MAX < parameters[0]))
                    {
                        resdata.ErrorCode = (int)RTN_CODE.paramerr;
                        return (resdata);
                    }
                    sendMessage = composeTLV(clmessage, parameters);
                    break;
                case RClientIF.TLV_TYPE.Satellite:
                case RClientIF.TLV_TYPE.SwitchOverLog:
                    sendMessage = composeTLV(clmessage, parameters);
                    break;
                case RClientIF.TLV_TYPE.UnitInfo:
                    sendMessage = composeTLV(clmessage, parameters);
                    break;
                default:
                    resdata.ErrorCode = (int)RTN_CODE.paramerr;
                    return (resdata);
            }

            resXmlStr = null;

            // 最大 リトライ回数 分
            for (count = 0; count < m_nRetryCount; count++)
            {
                returnCode = getRemoteFile(ref resXmlStr, sendMessage, clmessage, resmessage);
                if (returnCode == RTN_CODE.success)
                {
                    break;
                }
                System.Threading.Thread.Sleep(m_nRetryMsec);
            }

            if (returnCode == RTN_CODE.success)
            {
                // XmlData stays unset on failure, so any partial text that getRemoteFile wrote
                // into resXmlStr is not passed on.
                resdata.XmlData = resXmlStr;
            }

            // ErrorCode holds the RTN_CODE as an int: 0 for success, negative for each kind of
            // failure.
            resdata.ErrorCode = (int)returnCode;
            return (resdata);
        }
        #endregion IF関数
        #region IF用サブ関数
        /// <summary>
        /// バージョン情報を取得
        /// </summary>
        public string VersionInfo
        {
            get
            {
                string buffer = null;

                try
                {
                    // Reset on each read; on failure the exception text is appended to this
                    // prefix.
                    this.strErrMessage = "VersionInfo:";

                    // The version and time come from the running assembly file, using its last
                    // write time rather than its creation time.
                    FileVersionInfo fileVersionInfo = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
                    DateTime creationTime = File.GetLastWriteTime(Assembly.GetExecutingAssembly().Location);
                    buffer = "Version=" + fileVersionInfo.ProductVersion;
                    // Zero-padded fields, one per line; for example, month 3 becomes MM=03.
                    buffer += "\r\nYYYY=" + string.Format("{0,0:D4}", creationTime.Year);
                    buffer += "\r\nMM=" + string.Format("{0,0:D2}", creationTime.Month);
                    buffer += "\r\nDD=" + string.Format("{0,0:D2}", creationTime.Day);
                    buffer += "\r\nhh=" + string.Format("{0,0:D2}", creationTime.Hour);
                    buffer += "\r\nmm=" + string.Format("{0,0:D2}", creationTime.Minute);
                    buffer += "\r\nss=" + string.Format("{0,0:D2}", creationTime.Second);
                    buffer += "\r\n";
                }
                catch (Exception ex)
                {
                    buffer = null;
                    this.strErrMessage += ex.Message;
                }

                return (buffer);
            }
        }

        /// <summary>
        /// Shared by VersionInfo, getRemoteFile and getLocalFile; each resets it to its own prefix,
        /// so only the latest call's detail survives.
        /// </summary>
        public string strErrMessage { get; set; }

        /// <summary>
        /// 持っているエラーメッセージを返す
        /// </summary>
        /// <returns>エラー詳細メッセージ</returns>
        public void GetErrorDetail(out string strErr)
        {
            strErr = this.strErrMessage;
        }
        #endregion IF用サブ関数
        #region 共通関数

        /// <summary>
        /// TLV形式のメッセージを組み立てる
        /// </summary>
        /// <param name="type">ﾒｯｾｰｼﾞ種別</param>
        /// <param name="data">連続する引数はｸﾗｲｱﾝﾄｺｰﾄﾞの解釈に依存して、連続する配列でｿｹｯﾄを介して渡される</param>
        /// <returns>TLV形式のﾃﾞｰﾀ</returns>
        private string composeTLV(string type, params int[] data)
        {
            // The output is the type and then, when there are values, the body's length as 8 hex
            // digits followed by the body. Each value becomes tag P000000 plus its index, the
            // length of its decimal text as 8 hex digits, and the text. For example, type RD00001S
            // with value 3 gives the 17-character body P0000000000000013, so the result is
            // RD00001S00000011P0000000000000013.
            string buffer = type;
            string param = null;

            for (int i = 0; (data != null) && (i < data.Length); i++)
            {
                param += "P000000";
                param += i.ToString();
                string valuestr = data[i].ToString();
                if (!string.IsNullOrEmpty(valuestr))
                {
                    // A negative value keeps its minus sign, so -1 is written with length
                    // 00000002.
                    param += string.Format("{0, 0:X8}", valuestr.Length);
                }
                param += valuestr;
            }
            // Null or empty data leaves param null, so the message is the bare 8-character type.
            if (!string.IsNullOrEmpty(param))
            {
                buffer += string.Format("{0, 0:X8}", param.Length);
                buffer += param;
            }

            return (buffer);
        }

        /// <summary>
        /// サーバからファイルを取得する
        /// </summary>
        /// <param name="resStr">ﾌｧｲﾙﾃﾞｰﾀを格納するﾊﾞｯﾌｧ</param>
        /// <param name="message">ｻｰﾊﾞに送信するﾒｯｾｰｼﾞ</param>
        /// <param name="clmessage">ｸﾗｲｱﾝﾄのﾒｯｾｰｼﾞ</param>
        /// <param name="resmessage">ｻｰﾊﾞのﾒｯｾｰｼﾞ</param>
        /// <returns></returns>
        private RTN_CODE getRemoteFile(ref string resStr, string message, string clmessage, string resmessage)
        {
            TcpClient client = null;
            StreamReader sr = null;
            StreamWriter sw = null;

            this.strErrMessage = "getRemoteFile:";
            // The expected reply type is the first 7 characters of the request type plus R, so
            // RD00001S becomes RD00001R.
            string buffer = clmessage.Substring(0, (TYPESIZE - 1));
            buffer += RES_TAIL_MESSAGE;
            RTN_CODE eRet = RTN_CODE.success;

            try
            {
                // サーバに接続
                client = new TcpClient(_serverip, (int)_serverport);

                // NetworkStreamを取得
                NetworkStream ns = client.GetStream();

                // 受信用のStreamReaderを作成
                sr = new StreamReader(ns,
                    System.Text.Encoding.UTF8);

                // 送信用のStreamWriterを作成
                System.Text.UTF8Encoding enc =
                    new System.Text.UTF8Encoding(false);
                // UTF-8 without a byte order mark, so the first bytes on the wire are the message
                // itself.
                sw = new StreamWriter(ns, enc);

                // タイムアウトの設定
                client.ReceiveTimeout = TIMEOUT;
                client.SendTimeout = TIMEOUT;

                // メッセージを送信する
                sw.Write(message);
                // Flush sends the whole request before any read; the connection stays open for the
                // reply.
                sw.Flush();

                char[] recvData = new char[TYPESIZE];
                int sts = 0;
                // メッセージを受信する
                try
                {
                    // ReadBlock waits for all 8 chars; only an early end of stream leaves the rest
                    // of recvData as it was, and the type check then fails as mismatcherr.
                    sr.ReadBlock(recvData, 0, TYPESIZE);
                    string str = new string(recvData);
                    if (str.Equals(buffer))
                    {
                        sr.ReadBlock(recvData, 0, TYPESIZE);
                        string len = new string(recvData);
                        // The second 8 characters are the body length in hex: 00000400 is 1024,
                        // FFFFFFFF parses to -1 and is rejected as formaterr, and non-hex text
                        // throws FormatException, which is reported as othererr.
                        int recvDataSize = Convert.ToInt32(len, 16);
                        if ((recvDataSize < 0) || (RSIZE < recvDataSize))
                        {
                            resStr = null;
                            eRet = RTN_CODE.formaterr;
                        }
                        else
                        {
                            // Read can return fewer characters than asked for, so the loop repeats
                            // until the declared length is filled or the stream ends; unfilled
                            // places stay NUL.
                            char[] charData = Enumerable.Repeat('\0', recvDataSize).ToArray<char>();
                            int n;
                            int cnt;
                            n = cnt = 0;
                            while (cnt < recvDataSize)
                            {
                                n = sr.Read(charData, cnt, recvDataSize - cnt);
                                cnt += n;
                                if (n == 0)
                                {
                                    break;
                                }
                            }
                            string strData = new string(charData);
                            int nLen = 0;
                            // Body layout: P0000000, an 8-hex length n, n hex digits of status,
                            // then P0000001, an 8-hex text length, and the text; a status of 1
                            // means servererr.
                            if (strData.Substring(0, TYPESIZE).Equals(PARAM1))
                            {
                                nLen = Convert.ToInt32(strData.Substring(TYPESIZE, TYPESIZE), 16);
                                sts = Convert.ToInt32(strData.Substring((TYPESIZE * 2), nLen), 16);
                                if (sts == 1)
                                {
                                    resStr = null;
                                    eRet = RTN_CODE.servererr;
                                }
                            }
                            else
                            {
                                resStr = null;
                                eRet = RTN_CODE.formaterr;
                            }
                            // The offsets follow from that layout: with n = 1, the second tag
                            // starts at 17, its length at 25 and the text at 33; a body too short
                            // for these offsets throws ArgumentOutOfRangeException, caught below
                            // as paramerr.
                            if (strData.Substring(((TYPESIZE * 2) + nLen), TYPESIZE).Equals(PARAM2))
                            {
                                int filesize = Convert.ToInt32(strData.Substring(((TYPESIZE * 3) + nLen), TYPESIZE), 16);
                                resStr = strData.Substring(((TYPESIZE * 4) + nLen), filesize);
                                //末尾の0を除去
                                resStr = resStr.TrimEnd('\0');
                            }
                            else
                            {
                                resStr = null;
                                eRet = RTN_CODE.formaterr;
                            }
                            charData = null;
                        }
                    }
                    else
                    {
                        resStr = null;
                        eRet = RTN_CODE.mismatcherr;    // サーバからのメッセージが一致しない
                    }
                    recvData = null;
                }
                catch (ArgumentException cex)
                {
                    resStr = null;
                    eRet = RTN_CODE.paramerr;
                    this.strErrMessage += cex.Message;
                }
                catch (SocketException aex)
                {
                    // Readトラブル
                    resStr = null;
                    eRet = RTN_CODE.networkerr;
                    this.strErrMessage += aex.Message;
                }
                catch (IOException bex)
                {
                    // Readトラブル
                    resStr = null;
                    eRet = RTN_CODE.networkerr;
                    this.strErrMessage += bex.Message;
                }
                catch (Exception aex)
                {
                    // Readトラブル
                    resStr = null;
                    eRet = RTN_CODE.othererr;
                    this.strErrMessage += aex.Message;

                    Console.WriteLine(aex.Message);
                }
            }
            catch (SocketException ex)
            {
                // リードタイムアウト・セッションドロップ
                resStr = null;
                eRet = RTN_CODE.networkerr;
                this.strErrMessage += ex.Message;
            }
            catch (Exception ex)
            {
                // ほかのトラブル
                resStr = null;
                eRet = RTN_CODE.othererr;
                this.strErrMessage += ex.Message;
            }

            // 切断
            if (sr != null)
            {
                sr.Close();
                sr = null;
            }

            if (sw != null)
            {
                sw.Close();
                sw = null;
            }

            if (client != null)
            {
                client.Close();
                client = null;
            }

            return (eRet);
        }

        /// <summary>
        /// ローカルファイルからデータを取得する
        /// </summary>
        /// <param name="resStr">ﾌｧｲﾙﾃﾞｰﾀを格納するﾊﾞｯﾌｧ</param>
        /// <param name="fname">ﾌｧｲﾙ名</param>
        /// <returns></returns>
        public RTN_CODE getLocalFile(ref string resStr, string fname)
        {
            // Reads the file line by line and adds CRLF after each line, so a file without a final
            // newline gains one; an empty file leaves resStr null and still returns success.
            RTN_CODE eRet = RTN_CODE.success;
            this.strErrMessage = "GetLocalFile:";

            resStr = null;

            StreamReader sr = null;

            try
            {
                sr = new StreamReader(fname, Encoding.GetEncoding("utf-8"));

                string buf;
                while ((buf = sr.ReadLine()) != null)
                {
                    resStr += buf;
                    resStr += "\r\n";              // 改行用に足す
                }

                sr.Close();
                sr = null;
            }
            catch (FileNotFoundException fex)       // ファイル読めない
            {
                sr = null;
                this.strErrMessage += fex.Message;
                resStr = null;
                eRet = RTN_CODE.filenotfound;
            }
            catch (NotSupportedException nex)
            {
                sr = null;
                this.strErrMessage += nex.Message;
                resStr = null;
                eRet = RTN_CODE.paramerr;
            }
            catch (Exception ex)
            {
                sr = null;
                this.strErrMessage += ex.Message;
                resStr = null;
                eRet = RTN_CODE.paramerr;
            }

            return (eRet);
        }

        #endregion 共通関数

        #region 列挙型
        /// <summary>
        /// [TLV_TYPE] クライアントメッセージ種別
        /// </summary>
        public enum TLV_TYPE
        {
            RedundantStatus,            // 冗長状態ファイル取得
            ServerStatus,               // 筐体状態ファイル取得
            Satellite,                  // Satelliteﾌｧｲﾙ取得
            SwitchOverLog,              // 冗長切り替えログファイル取得
            UnitInfo                    // UnitInfoﾌｧｲﾙ取得
        }

        /// <summary>
        /// [RTN_CODE] リターンコード
        /// </summary>
        public enum RTN_CODE
        {
            /// <summary>
            /// The values travel as ints in ResultData.ErrorCode, with 0 for success and every
            /// failure negative.
            /// </summary>
            success = 0,
            failure = -1,
            paramerr = -2,
            ioerr = -3,
            networkerr = -11,
            servererr = -12,
            mismatcherr = -13,
            formaterr = -14,
            othererr = -15,
            filenotfound = -16,
        }
        #endregion 列挙型
    }
}
