// Stand-in for the SMS gateway's client (the operator's service cannot be had here): a message the
// gateway would accept is appended to outbox/sms-outbox.txt in the run folder instead of being sent.
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace SmsGateway
{
    public static class SmsClient
    {
        /// <summary>The file the accepted messages go to.</summary>
        public static string OutboxPath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "outbox", "sms-outbox.txt"); }
        }

        /// <summary>
        /// Hands one message to the gateway at gatewayAddress under account; false when the gateway
        /// refuses it (no account, not a mobile number, empty text).
        /// </summary>
        public static bool Send(string gatewayAddress, string account, string mobile, string text)
        {
            if (string.IsNullOrWhiteSpace(account) || string.IsNullOrEmpty(text)
                || mobile == null || !Regex.IsMatch(mobile.Trim(), "^1[0-9]{10}$"))
            {
                return false;
            }
            Directory.CreateDirectory(Path.GetDirectoryName(OutboxPath));
            File.AppendAllText(OutboxPath, string.Format("{0:yyyy-MM-dd HH:mm:ss}\t{1}\t{2}\t{3}\t{4}{5}",
                DateTime.Now, gatewayAddress, account, mobile.Trim(), text.Replace("\r", " ").Replace("\n", " "), Environment.NewLine), Encoding.UTF8);
            return true;
        }
    }
}
