/*
 * Reads and writes license.xml in the working directory, checks a stored hash against the
 * encrypted username, and reports host, IPs, username and assembly details in an HTTP GET.
 * ReadConfigKey supplies getUserName, getApplicationName and LicenseValid. WriteConfigKey only
 * edits an existing file, so CreateEmptyLicenseFileIfMissing must run first. logUsage builds its
 * query with getUrl and discards any error.
 */
using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Xml;
using Manifold.Interop;
using EnCryptDecrypt;



namespace SiGi
{
    static class usage
    {
        /// <summary>
        /// Placeholders follow the order of getUrl's arguments, not the query order: {0} is host
        /// and IPs, {1} version, {2} username, {3} assembly name.
        /// </summary>
        private static string url = "http://www.usage-host.example/sigi/usage/sigiUsage.php?" +
                                    "ip={0}&" +
                                    "username={2}&" +
                                    "version={1}&" +
                                    "application={3}";


        public static string getUrl()
        {

            string localurl = url;
            return
                string.Format(
                    localurl,
                    getHostName() + " (" + getIPs() + ")",
                    Assembly.GetExecutingAssembly().GetName().Version.ToString(),
                    getUserName(),
                    Assembly.GetExecutingAssembly().GetName().Name
                );
        }

        public static string getUserName()
        {

            return ReadConfigKey("username");
        }

        public static string getApplicationName()
        {

            return ReadConfigKey("applicationname");
        }

        public static bool LicenseValid()
        {
            bool result = false;
            string username = ReadConfigKey("username");
            string hashcode = ReadConfigKey("hashcode");

            // hashcode must match Encrypt(username, true) exactly. The check is ordinal string
            // equality, so case and whitespace count.
            string licencekey = EnCryptDecrypt.CryptorEngine.Encrypt(username, true);

            result = (licencekey == hashcode);
            return result;
        }

        public static string ReadConfigKey(string key)
        {
            string filename = "license.xml";
            XmlDocument doc = new XmlDocument();
            // With a null resolver, Load does not fetch external DTDs or entities.
            doc.XmlResolver = null;
            if (File.Exists(filename))
            {
                doc.Load(filename);
                XmlNodeList nodeLst = doc.GetElementsByTagName(key);
                // The tag search covers the whole document. No match, several matches and a
                // missing file all return an empty string.
                if (nodeLst.Count != 1)
                    return "";
                else
                    return nodeLst[0].InnerText;
            }
            else
                return "";
        }


        public static void WriteConfigKey(string key, string value)
        {
            string filename = "license.xml";
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            if (File.Exists(filename))
            {
                doc.Load(filename);
                // Matches only a direct child of the license root. A missing key is not created,
                // and the file is then left unsaved.
                XmlNode myNode = doc.SelectSingleNode("license/" + key);
                if (myNode != null)
                {
                    myNode.InnerText = value;
                    doc.Save(filename);
                }
            }
        }

        public static void CreateEmptyLicenseFileIfMissing()
        {
            string filename = "license.xml";
            if (!File.Exists(filename))
            {
                // If missing, write an empty license.xml file.
                XmlTextWriter writer = new XmlTextWriter(filename, System.Text.Encoding.UTF8);
                writer.Formatting = Formatting.Indented;
                writer.WriteStartDocument();
                // Writes the root and the keys that ReadConfigKey and WriteConfigKey expect.
                // username and hashcode start empty.
                writer.WriteStartElement("license");
                writer.WriteStartElement("username");
                writer.WriteEndElement();
                writer.WriteStartElement("hashcode");
                writer.WriteEndElement();
                writer.WriteStartElement("applicationname");
                writer.WriteString("SiGi");
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndDocument();
                writer.Close();
            }

        }

        public static string getHostName()
        {
            return System.Net.Dns.GetHostName();
        }

        public static string getIPs()
        {
            System.Net.IPAddress[] alladdr = System.Net.Dns.GetHostAddresses(System.Net.Dns.GetHostName());

            string allIPs = "";

            foreach (IPAddress oneadd in alladdr)
            {
                allIPs = allIPs + oneadd.ToString() + " | ";
            }
            // Drops the trailing three-character separator, so "a | b | " becomes "a | b".
            allIPs = allIPs.Substring(0, allIPs.Length - 3);
            return allIPs;
        }

        public static void logUsage()
        {

            try
            {
                // Only sends the request and never reads the response. Any exception, including
                // one from getUrl, is swallowed.
                var request = (HttpWebRequest)WebRequest.Create(getUrl());
                var response = (HttpWebResponse)request.GetResponse();
            }
            catch
            {
            }


        }
    }
}
