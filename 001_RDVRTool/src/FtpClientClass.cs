using System;
using System.IO;
using System.Net;

namespace RDVRTool
{
    public class FtpClientClass
    {
        /// <summary>
        /// For FtpWebRequest, -1 is Timeout.Infinite, so a stalled server blocks the calling thread
        /// with no limit.
        /// </summary>
        private const int TIMEOUT = -1;		// タイムアウト

        private string _serverIPA;			// サーバーIPアドレス
        private string _userId;				// ユーザーID
        private string _password;			// パスワード

        /// <summary>
        /// Written only when a response arrives and never cleared between calls.
        /// </summary>
        public FtpStatusCode _lastStatusCode;
        /// <summary>
        /// Holds the server's reply text or an exception message, whichever was written last during
        /// the most recent call.
        /// </summary>
        public string _lastStatusDesc;


        // コンストラクタ
        public FtpClientClass(string serverIPA, string userId, string password)
        {
            this._serverIPA = serverIPA;
            this._userId = userId;
            this._password = password;
        }

        /// <summary>ファイルダウンロード</summary>
        public bool DownloadFile(string srcFilePath, string dstFilePath)
        {
            bool sts = true;

            // FTPのURI作成
            Uri uri = new Uri("ftp://" + _serverIPA + "/" + srcFilePath);

            // FTPWebRequest作成
            FtpWebRequest ftpWebRequest = (FtpWebRequest)FtpWebRequest.Create(uri);

            ftpWebRequest.Timeout = TIMEOUT;
            ftpWebRequest.Credentials = new NetworkCredential(_userId, _password);
            ftpWebRequest.Method = WebRequestMethods.Ftp.DownloadFile;
            // No keep-alive, ASCII mode and active mode (the server connects back to the client);
            // mkdir and getFileSize leave the FtpWebRequest defaults, which are keep-alive, binary
            // and passive.
            ftpWebRequest.KeepAlive = false;
            ftpWebRequest.UseBinary = false;
            ftpWebRequest.UsePassive = false;

            FtpWebResponse ftpWebResponse = null;
            Stream ftpStream = null;
            FileStream fileStream = null;
            byte[] buffer = new byte[1024];

            try
            {
                ftpWebResponse = (FtpWebResponse)ftpWebRequest.GetResponse();

                ftpStream = ftpWebResponse.GetResponseStream();
                // FileMode.Create truncates an existing destination, but only once the server has
                // answered, so a refused download leaves it untouched while a failure mid-stream
                // leaves a partial file.
                fileStream = new FileStream(dstFilePath, FileMode.Create, FileAccess.Write);

                while (true)
                {
                    // Read returning 0 marks the end of the data; a short read just writes fewer
                    // bytes.
                    int bytes = ftpStream.Read(buffer, 0, buffer.Length);
                    if (bytes == 0)
                    {
                        break;
                    }
                    else
                    {
                        fileStream.Write(buffer, 0, bytes);
                    }
                }
            }
            catch (Exception ex)
            {
                sts = false;
                _lastStatusDesc = ex.Message;
            }
            finally
            {
                try
                {
                    if (fileStream != null)
                    {
                        fileStream.Close();
                    }
                    if (ftpStream != null)
                    {
                        ftpStream.Close();
                    }
                    if (ftpWebResponse != null)
                    {
                        // If the failure came after the response was obtained, the server's reply
                        // text stored here replaces the exception message stored above.
                        _lastStatusCode = ftpWebResponse.StatusCode;
                        _lastStatusDesc = ftpWebResponse.StatusDescription;
                        ftpWebResponse.Close();
                    }
                }
                catch (Exception ex)
                {
                    // A refusal in the server's final reply fails the download too; an earlier
                    // failure keeps its text.
                    if (sts)
                    {
                        _lastStatusDesc = ex.Message;
                    }
                    sts = false;
                }
            }

            return (sts);
        }

        /// <summary>ファイルアップロード</summary>
        public bool UploadFile(string srcFilePath, string dstFilePath)
        {
            bool sts = true;

            // FTPのURI作成
            Uri uri = new Uri("ftp://" + _serverIPA + "/" + dstFilePath);

            // FTPWebRequest作成
            FtpWebRequest ftpWebRequest = (FtpWebRequest)FtpWebRequest.Create(uri);

            ftpWebRequest.Timeout = TIMEOUT;
            ftpWebRequest.Credentials = new NetworkCredential(_userId, _password);
            ftpWebRequest.Method = WebRequestMethods.Ftp.UploadFile;
            ftpWebRequest.KeepAlive = false;
            ftpWebRequest.UseBinary = false;
            ftpWebRequest.UsePassive = false;

            FtpWebResponse ftpWebResponse = null;
            Stream ftpStream = null;
            FileStream fileStream = null;

            try
            {
                // The data connection is opened and the STOR command sent before the local file is
                // opened, so a missing source file fails only after the transfer has begun.
                ftpStream = ftpWebRequest.GetRequestStream();
                fileStream = new FileStream(srcFilePath, FileMode.Open, FileAccess.Read);
                byte[] buffer = new byte[1024];
                int bytes;
                // Copies in 1024-byte chunks until the local file reports end of data.
                while ((bytes = fileStream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    ftpStream.Write(buffer, 0, bytes);
                }
            }
            catch (Exception ex)
            {
                sts = false;
                _lastStatusDesc = ex.Message;
            }
            finally
            {
                try
                {
                    if (fileStream != null)
                    {
                        fileStream.Close();
                    }
                    if (ftpStream != null)
                    {
                        ftpStream.Close();
                    }
                    // The server's final reply is read only after the upload stream is closed; a
                    // refusal there fails the upload, and an earlier failure keeps its text.
                    ftpWebResponse = (FtpWebResponse)ftpWebRequest.GetResponse();
                    if (ftpWebResponse != null)
                    {
                        _lastStatusCode = ftpWebResponse.StatusCode;
                        _lastStatusDesc = ftpWebResponse.StatusDescription;
                        ftpWebResponse.Close();
                    }
                }
                catch (Exception ex)
                {
                    if (sts)
                    {
                        _lastStatusDesc = ex.Message;
                    }
                    sts = false;
                }
            }

            return (sts);
        }

        /// <summary>サーバーにディレクトリを作成</summary>
        public bool mkdir(string strDir)
        {
            bool sts = true;

            // FTPのURI作成
            Uri uri = new Uri("ftp://" + _serverIPA + "/" + strDir);

            // FTPWebRequest作成
            FtpWebRequest ftpWebRequest = (FtpWebRequest)FtpWebRequest.Create(uri);

            ftpWebRequest.Timeout = TIMEOUT;
            ftpWebRequest.Credentials = new NetworkCredential(_userId, _password);
            // The method string is sent as the FTP command; a refusal reply surfaces as a
            // WebException from GetResponse, and the method returns false.
            ftpWebRequest.Method = "MKD";

            FtpWebResponse ftpWebResponse = null;

            try
            {
                ftpWebResponse = (FtpWebResponse)ftpWebRequest.GetResponse();
                if (ftpWebResponse != null)
                {
                    _lastStatusCode = ftpWebResponse.StatusCode;
                    _lastStatusDesc = ftpWebResponse.StatusDescription;
                    ftpWebResponse.Close();
                }
            }
            catch (Exception ex)
            {
                sts = false;
                _lastStatusDesc = ex.Message;
            }

            return (sts);
        }


        /// <summary>ファイルサイズ取得</summary>
        public long getFileSize(string strDir)
        {
            // -1 is the failure value; on success the method returns the size the server reported.
            long fileSize = -1;

            // FTPのURI作成
            Uri uri = new Uri("ftp://" + _serverIPA + "/" + strDir);

            // FTPWebRequest作成
            FtpWebRequest ftpWebRequest = (FtpWebRequest)FtpWebRequest.Create(uri);

            ftpWebRequest.Timeout = TIMEOUT;
            ftpWebRequest.Credentials = new NetworkCredential(_userId, _password);
            ftpWebRequest.Method = "SIZE";

            FtpWebResponse ftpWebResponse = null;

            try
            {
                ftpWebResponse = (FtpWebResponse)ftpWebRequest.GetResponse();
                if (ftpWebResponse != null)
                {
                    _lastStatusCode = ftpWebResponse.StatusCode;
                    _lastStatusDesc = ftpWebResponse.StatusDescription;
                    // For a SIZE request, ContentLength carries the number parsed from the
                    // server's reply.
                    fileSize = ftpWebResponse.ContentLength;
                    ftpWebResponse.Close();
                }
            }
            catch (Exception ex)
            {
                // _lastStatusCode is not touched here, so it may still show an earlier call's
                // code.
                fileSize = -1;
                _lastStatusDesc = ex.Message;
            }


            return (fileSize);
        }
    }
}
