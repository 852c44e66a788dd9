// Stand-in for the vendor framework's service helpers (ALNOVIK.TService.AppCode.Common): MD5, the
// log the data layer writes, and the licence flags.
using System;
using System.IO;
using System.Text;

namespace ALNOVIK.TService.AppCode.Common
{
    public static class CFileLog
    {
        /// <summary>调试日志开关: also logs every statement the data layer runs</summary>
        public static bool DebugEnable = false;

        public static void WriteLog(string text)
        {
            try
            {
                string dir = Path.Combine(ALNOVIK.AppCommons.FunctionParam.AppPath, "log");
                Directory.CreateDirectory(dir);
                File.AppendAllText(Path.Combine(dir, DateTime.Now.ToString("yyyy-MM-dd") + ".log"),
                    DateTime.Now.ToString("HH:mm:ss ") + text + Environment.NewLine, Encoding.UTF8);
            }
            catch (IOException)
            {
            }
        }
    }

    public static class Authorizate
    {
        /// <summary>set when the program must close without asking</summary>
        public static bool isClose = false;
        /// <summary>the licence mode: the main window's licence check runs while it is on</summary>
        public static bool isXYB = true;
    }
}

namespace ALNOVIK.TService.AppCode.Common.SercurityLib
{
    public static class MD5
    {
        public static string HashString(string text)
        {
            using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
            {
                StringBuilder sb = new StringBuilder();
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(text ?? "")))
                {
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }
    }
}
