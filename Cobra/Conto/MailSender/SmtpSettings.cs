namespace Cobra.Conto.MailSender
{
    using System;
    using System.Data;
    using System.IO;
    using System.Xml;

    /// <summary>
    /// The SMTP servers EmailManager sends through, kept in the program's settings file
    /// (&lt;exe&gt;.cfg) beside the database aliases that Cobra.Config.AppConfig reads:
    /// <code>
    /// &lt;configuration&gt;
    ///   ...
    ///   &lt;SmtpServers&gt;
    ///     &lt;SmtpServer Host="127.0.0.1" Port="2525" EnableSsl="False" UserName="" Password=""
    ///                 FromAddress="cobra@example.com" /&gt;
    ///   &lt;/SmtpServers&gt;
    /// &lt;/configuration&gt;
    /// </code>
    /// Saving replaces only the SmtpServers element; the rest of the file stays as it was. The
    /// password is stored as typed: no cipher is reachable from Cobra.
    /// </summary>
    internal static class SmtpSettings
    {
        private const string ServersElement = "SmtpServers";
        private const string ServerElement = "SmtpServer";

        /// <summary>An empty server table (Host, Port, EnableSsl, UserName, Password, FromAddress).</summary>
        public static DataTable NewTable()
        {
            DataTable table = new DataTable(ServerElement);
            table.Columns.Add("Host", typeof(string));
            table.Columns.Add("Port", typeof(int)).DefaultValue = 25;
            table.Columns.Add("EnableSsl", typeof(bool)).DefaultValue = false;
            table.Columns.Add("UserName", typeof(string)).DefaultValue = string.Empty;
            table.Columns.Add("Password", typeof(string)).DefaultValue = string.Empty;
            table.Columns.Add("FromAddress", typeof(string));
            return table;
        }

        /// <summary>The servers of the file; none when the file or its SmtpServers element is missing.</summary>
        public static DataTable Load(string fileName)
        {
            DataTable table = NewTable();
            if (!File.Exists(fileName))
                return table;
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.Load(fileName);
            foreach (XmlElement element in document.DocumentElement.SelectNodes(ServersElement + "/" + ServerElement))
            {
                DataRow row = table.NewRow();
                row["Host"] = element.GetAttribute("Host");
                row["Port"] = element.HasAttribute("Port") ? Convert.ToInt32(element.GetAttribute("Port")) : 25;
                row["EnableSsl"] = element.HasAttribute("EnableSsl") && Convert.ToBoolean(element.GetAttribute("EnableSsl"));
                row["UserName"] = element.GetAttribute("UserName");
                row["Password"] = element.GetAttribute("Password");
                row["FromAddress"] = element.GetAttribute("FromAddress");
                table.Rows.Add(row);
            }
            table.AcceptChanges();
            return table;
        }

        /// <summary>Writes the servers into the file's SmtpServers element (the file is made if missing).</summary>
        public static void Save(string fileName, DataTable table)
        {
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            if (File.Exists(fileName))
                document.Load(fileName);
            else
                document.AppendChild(document.CreateElement("configuration"));
            XmlNode old = document.DocumentElement.SelectSingleNode(ServersElement);
            if (old != null)
                document.DocumentElement.RemoveChild(old);
            XmlElement servers = document.CreateElement(ServersElement);
            foreach (DataRow row in table.Rows)
            {
                if (row.RowState == DataRowState.Deleted)
                    continue;
                XmlElement server = document.CreateElement(ServerElement);
                server.SetAttribute("Host", Convert.ToString(row["Host"]));
                server.SetAttribute("Port", Convert.ToString(row["Port"]));
                server.SetAttribute("EnableSsl", Convert.ToString(row["EnableSsl"]));
                server.SetAttribute("UserName", Convert.ToString(row["UserName"]));
                server.SetAttribute("Password", Convert.ToString(row["Password"]));
                server.SetAttribute("FromAddress", Convert.ToString(row["FromAddress"]));
                servers.AppendChild(server);
            }
            document.DocumentElement.AppendChild(servers);
            document.Save(fileName);
        }
    }
}
