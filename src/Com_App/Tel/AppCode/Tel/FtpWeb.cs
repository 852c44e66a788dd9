using System;
using System.Data;
using System.Windows.Forms;

namespace Com_App.Tel.AppCode.Tel
{
    public class FtpWeb
    {
        public FtpWeb(string server, string remotePath, string user, string password, string port) { }
        public bool Upload(string path, string name) { return false; }
    }
}
