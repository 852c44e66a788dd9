// Stand-in for the vendor framework's script store: the program's SQL, one statement per function
// name, read from Config/SqlScript.xml in the run folder.
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace ALNOVIK.AppCommons
{
    public static class SQLScript
    {
        public static Dictionary<string, string> Scripts = new Dictionary<string, string>();

        public static void InitialSqlScript()
        {
            Dictionary<string, string> scripts = new Dictionary<string, string>();
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(FunctionParam.AppPath, "Config", "SqlScript.xml"));
            foreach (XmlElement node in doc.DocumentElement.SelectNodes("script"))
            {
                scripts[node.GetAttribute("name")] = node.InnerText.Trim();
            }
            Scripts = scripts;
        }
    }
}
