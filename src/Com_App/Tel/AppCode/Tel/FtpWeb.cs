/*
 * Uploads a local file to an FTP server. The constructor builds the base address once from server,
 * port and folder. Upload appends the escaped file name, streams the file in binary mode and reads
 * the server's reply. Every exception is written to CFileLog and turned into false, so callers
 * learn only whether the upload succeeded.
 */
using System;
using System.IO;
using System.Net;
using ALNOVIK.TService.AppCode.Common;

namespace Com_App.Tel.AppCode.Tel
{
    /// <summary>
    /// 把录音文件上传到 FTP 服务器 (server:port 下的 remotePath 目录)
    /// </summary>
    public class FtpWeb
    {
        private string ftpUri;
        private string ftpUser;
        private string ftpPassword;

        public FtpWeb(string server, string remotePath, string user, string password, string port)
        {
            string folder = (remotePath ?? "").Trim('/', '\\');
            ftpUri = "ftp://" + server + ":" + port + "/" + (folder.Length > 0 ? folder + "/" : "");
            ftpUser = user;
            ftpPassword = password;
        }

        /// <summary>
        /// 上传本地文件 path, 在服务器上名为 name; 成功为 true
        /// </summary>
        public bool Upload(string path, string name)
        {
            try
            {
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(new Uri(ftpUri + Uri.EscapeDataString(name)));
                request.Method = WebRequestMethods.Ftp.UploadFile;
                request.Credentials = new NetworkCredential(ftpUser, ftpPassword);
                request.UseBinary = true;
                request.KeepAlive = false;
                using (FileStream file = File.OpenRead(path))
                using (Stream stream = request.GetRequestStream())
                {
                    file.CopyTo(stream);
                }
                using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
                {
                    // A reply of 226 (ClosingData) or 250 (FileActionOK) counts as success; any
                    // other status returns false.
                    return response.StatusCode == FtpStatusCode.ClosingData || response.StatusCode == FtpStatusCode.FileActionOK;
                }
            }
            catch (Exception ex)
            {
                CFileLog.WriteLog("FTP upload failed: " + ex.Message);
                return false;
            }
        }
    }
}
