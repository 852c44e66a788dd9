// Stand-in for the vendor framework's common helpers (ALNOVIK.AppCommons.Common): settings files,
// the remembered login, dates, number checks and opening files and addresses.
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;

namespace ALNOVIK.AppCommons.Common
{
    public static class QCommon
    {
        public const string MainConfig = @"Config\app.cfg";
        public const string UserConfig = @"Config\user.cfg";
        public const string CopyrightConfig = @"Config\copyright.cfg";
        static readonly Random random = new Random();

        static string FullPath(string file)
        {
            return Path.Combine(FunctionParam.AppPath, file.Replace('\\', Path.DirectorySeparatorChar));
        }

        /// <summary>
        /// Reads a key of a settings file under the run folder: "file\key", or a bare key of the
        /// main settings. A missing file or key gives "".
        /// </summary>
        public static string GetConfig(string path)
        {
            int split = path.LastIndexOf('\\');
            return split < 0 ? ReadSetting(MainConfig, path) : ReadSetting(path.Substring(0, split), path.Substring(split + 1));
        }

        public static string ReadSetting(string file, string key)
        {
            string full = FullPath(file);
            if (!File.Exists(full))
            {
                return "";
            }
            XmlDocument doc = new XmlDocument();
            doc.Load(full);
            foreach (XmlElement node in doc.DocumentElement.SelectNodes("add"))
            {
                if (node.GetAttribute("key") == key)
                {
                    return node.GetAttribute("value");
                }
            }
            return "";
        }

        public static void WriteSetting(string file, string key, string value)
        {
            string full = FullPath(file);
            XmlDocument doc = new XmlDocument();
            if (File.Exists(full))
            {
                doc.Load(full);
            }
            else
            {
                Directory.CreateDirectory(Path.GetDirectoryName(full));
                doc.AppendChild(doc.CreateElement("config"));
            }
            XmlElement found = null;
            foreach (XmlElement node in doc.DocumentElement.SelectNodes("add"))
            {
                if (node.GetAttribute("key") == key)
                {
                    found = node;
                }
            }
            if (found == null)
            {
                found = doc.CreateElement("add");
                found.SetAttribute("key", key);
                doc.DocumentElement.AppendChild(found);
            }
            found.SetAttribute("value", value ?? "");
            doc.Save(full);
        }

        public static void SetConfiguration(string key, string value)
        {
            WriteSetting(MainConfig, key, value);
        }

        public static void SetXmlNode(string node, string value)
        {
            WriteSetting(UserConfig, node, value);
        }

        public static string GetUserConfig(string key)
        {
            return ReadSetting(UserConfig, key);
        }

        /// <summary>
        /// Remembers the login: the user name, the password as the entity holds it, and in
        /// savepass the entity's Tid.
        /// </summary>
        public static void SaveUserXml(UserEntity user)
        {
            WriteSetting(UserConfig, "username", user.UserName);
            WriteSetting(UserConfig, "password", user.UserPass);
            WriteSetting(UserConfig, "savepass", user.Tid);
        }

        public static string GetSystemName()
        {
            return GetConfig("SystemName");
        }

        public static string GetCopyright()
        {
            return GetCopyright("copyright");
        }

        public static string GetCopyright(string key)
        {
            return ReadSetting(CopyrightConfig, key);
        }

        public static string GetNowDate()
        {
            return DateTime.Now.ToString("yyyy-MM-dd");
        }

        /// <summary>今天是星期几</summary>
        public static string GetWeeks()
        {
            return "星期" + "日一二三四五六"[(int)DateTime.Now.DayOfWeek];
        }

        /// <summary>今天是今年的第几周</summary>
        public static string GetWeekOfNow()
        {
            return CultureInfo.InvariantCulture.Calendar.GetWeekOfYear(DateTime.Now, CalendarWeekRule.FirstDay, DayOfWeek.Monday).ToString();
        }

        public static string GetRandom()
        {
            lock (random)
            {
                return random.Next(100000, 999999).ToString();
            }
        }

        public static bool IsNumeric(string value)
        {
            return value != null && Regex.IsMatch(value, @"^[+-]?\d+(\.\d+)?$");
        }

        public static bool IsNatural_Number(string value)
        {
            return value != null && Regex.IsMatch(value, @"^\d+$");
        }

        /// <summary>全角转半角</summary>
        public static string ToDBC(string input)
        {
            char[] c = input.ToCharArray();
            for (int i = 0; i < c.Length; i++)
            {
                if (c[i] == 12288)
                {
                    c[i] = (char)32;
                }
                else if (c[i] > 65280 && c[i] < 65375)
                {
                    c[i] = (char)(c[i] - 65248);
                }
            }
            return new string(c);
        }

        public static void openFile(string path)
        {
            if (!File.Exists(path))
            {
                MessageBox.Show("文件不存在: " + path, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Open(path);
        }

        public static void openUrl(string url)
        {
            Open(url);
        }

        static void Open(string target)
        {
            try
            {
                Process.Start(target);
            }
            catch (Exception ex)
            {
                MessageBox.Show("无法打开: " + target + "\r\n" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }

    public static class Base64
    {
        public static string EncodeBase64(string text)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(text ?? ""));
        }

        public static string DecodeBase64(string text)
        {
            try
            {
                return Encoding.UTF8.GetString(Convert.FromBase64String(text ?? ""));
            }
            catch (FormatException)
            {
                return "";
            }
        }
    }
}
