// Stand-in for the Cobra report web service (CobraReport.asmx, namespace http://tempuri.org/) that
// 005's ReportUploadForm calls through CobraReportServiceReference; the real service is not
// available here. It answers the two SOAP 1.1 operations the client uses, ReportList and
// GetReportVersion, each returning a ReportBrowserDataSet as a DataSet diffgram, and serves the
// .rpt files of one folder as the report templates.
//
// Usage: ReportService <report folder> [port]   (listens on http://127.0.0.1:<port>/, default 8731)
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace ReportService
{
    public static class Program
    {
        private const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
        private const string ServiceNs = "http://tempuri.org/";
        private const string MsDataNs = "urn:schemas-microsoft-com:xml-msdata";
        private const string DiffGramNs = "urn:schemas-microsoft-com:xml-diffgram-v1";
        private const string XsNs = "http://www.w3.org/2001/XMLSchema";

        /// <summary>
        /// Every template is offered as version 1.
        /// </summary>
        private const int ReportVersion = 1;

        private static string mFolder;

        public static int Main(string[] args)
        {
            if (args.Length < 1 || !Directory.Exists(args[0]))
            {
                Console.Error.WriteLine("Usage: ReportService <report folder> [port]");
                return 1;
            }
            mFolder = Path.GetFullPath(args[0]);
            int port = args.Length > 1 ? int.Parse(args[1], CultureInfo.InvariantCulture) : 8731;

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(string.Format(CultureInfo.InvariantCulture, "http://127.0.0.1:{0}/", port));
            listener.Start();
            Console.WriteLine("Report service on http://127.0.0.1:{0}/Reports/CobraReport.asmx, reports from {1}", port, mFolder);
            Console.Out.Flush();

            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    Handle(context);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex);
                    try
                    {
                        WriteResponse(context, 500, Fault("soap:Server", ex.Message));
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        private static void Handle(HttpListenerContext context)
        {
            if (context.Request.HttpMethod != "POST")
            {
                WriteResponse(context, 405, Fault("soap:Client", "Only SOAP 1.1 POST requests are served."));
                return;
            }

            XDocument request;
            using (Stream body = context.Request.InputStream)
            {
                request = XDocument.Load(body);
            }
            XElement soapBody = request.Root == null ? null : request.Root.Element(XName.Get("Body", SoapNs));
            XElement operation = soapBody == null ? null : soapBody.Elements().FirstOrDefault();
            if (operation == null)
            {
                WriteResponse(context, 500, Fault("soap:Client", "No SOAP 1.1 body."));
                return;
            }

            string name = operation.Name.LocalName;
            Console.WriteLine("{0} {1}", name, string.Join(", ", operation.Elements().Select(e => e.Name.LocalName + "=" + e.Value)));
            Console.Out.Flush();
            if (name == "ReportList")
            {
                WriteResponse(context, 200, Envelope(name, ReportList()));
            }
            else if (name == "GetReportVersion")
            {
                int reportId = int.Parse(Param(operation, "AReportId"), CultureInfo.InvariantCulture);
                int version = int.Parse(Param(operation, "AVersion"), CultureInfo.InvariantCulture);
                WriteResponse(context, 200, Envelope(name, GetReportVersion(reportId, version)));
            }
            else
            {
                WriteResponse(context, 500, Fault("soap:Client", "Unknown operation: " + name));
            }
        }

        private static string Param(XElement operation, string name)
        {
            XElement element = operation.Elements().FirstOrDefault(e => e.Name.LocalName == name);
            return element == null || element.Value.Length == 0 ? "0" : element.Value;
        }

        /// <summary>
        /// The .rpt files of the folder, sorted by name; a report's Id is its place in this list,
        /// counted from 1.
        /// </summary>
        private static List<string> ReportFiles()
        {
            List<string> files = Directory.GetFiles(mFolder, "*.rpt").ToList();
            files.Sort(StringComparer.Ordinal);
            return files;
        }

        /// <summary>
        /// Report table: one row per template.
        /// </summary>
        private static List<XElement> ReportList()
        {
            List<XElement> rows = new List<XElement>();
            List<string> files = ReportFiles();
            for (int i = 0; i < files.Count; i++)
            {
                string fileName = Path.GetFileName(files[i]);
                rows.Add(new XElement("Report",
                    new XElement("Id", i + 1),
                    new XElement("Name", Path.GetFileNameWithoutExtension(fileName)),
                    new XElement("CobraCode", Path.GetFileNameWithoutExtension(fileName)),
                    new XElement("Version", ReportVersion),
                    new XElement("OriginalName", fileName),
                    new XElement("ReportTypeId", 0),
                    new XElement("ReportTypeName", string.Empty),
                    new XElement("Kind", 1),
                    new XElement("ReportKindName", string.Empty),
                    new XElement("UploadDate", XmlConvert.ToString(File.GetLastWriteTime(files[i]), XmlDateTimeSerializationMode.RoundtripKind)),
                    new XElement("IsBilingual", false),
                    new XElement("IsMandatory", false)));
            }
            return rows;
        }

        /// <summary>
        /// ReportVersion table: the one row of the asked report and version, or no row.
        /// </summary>
        private static List<XElement> GetReportVersion(int reportId, int version)
        {
            List<XElement> rows = new List<XElement>();
            List<string> files = ReportFiles();
            if (reportId >= 1 && reportId <= files.Count && version == ReportVersion)
            {
                rows.Add(new XElement("ReportVersion",
                    new XElement("Version", ReportVersion),
                    new XElement("IsBilingual", false),
                    new XElement("ReportFile", Convert.ToBase64String(File.ReadAllBytes(files[reportId - 1])))));
            }
            return rows;
        }

        /// <summary>
        /// The SOAP 1.1 response of an operation whose result is a ReportBrowserDataSet, written as
        /// a DataSet is: inline schema, then the diffgram (the rows in no namespace, as the client's
        /// typed DataSet reads them).
        /// </summary>
        private static XDocument Envelope(string operation, List<XElement> rows)
        {
            XNamespace soap = SoapNs;
            XNamespace service = ServiceNs;
            XNamespace msdata = MsDataNs;
            XNamespace diffgr = DiffGramNs;

            for (int i = 0; i < rows.Count; i++)
            {
                rows[i].Add(new XAttribute(diffgr + "id", rows[i].Name.LocalName + (i + 1).ToString(CultureInfo.InvariantCulture)));
                rows[i].Add(new XAttribute(msdata + "rowOrder", i));
            }

            return new XDocument(new XDeclaration("1.0", "utf-8", null),
                new XElement(soap + "Envelope",
                    new XAttribute(XNamespace.Xmlns + "soap", SoapNs),
                    new XElement(soap + "Body",
                        new XElement(service + (operation + "Response"),
                            new XElement(service + (operation + "Result"),
                                Schema(),
                                new XElement(diffgr + "diffgram",
                                    new XAttribute(XNamespace.Xmlns + "msdata", MsDataNs),
                                    new XAttribute(XNamespace.Xmlns + "diffgr", DiffGramNs),
                                    new XElement("ReportBrowserDataSet", rows)))))));
        }

        /// <summary>
        /// The inline schema of ReportBrowserDataSet (the columns this service sends), as a DataSet
        /// result carries it.
        /// </summary>
        private static XElement Schema()
        {
            XNamespace xs = XsNs;
            XNamespace msdata = MsDataNs;
            return new XElement(xs + "schema",
                new XAttribute("id", "ReportBrowserDataSet"),
                new XAttribute("xmlns", string.Empty),
                new XAttribute(XNamespace.Xmlns + "xs", XsNs),
                new XAttribute(XNamespace.Xmlns + "msdata", MsDataNs),
                new XElement(xs + "element",
                    new XAttribute("name", "ReportBrowserDataSet"),
                    new XAttribute(msdata + "IsDataSet", "true"),
                    new XAttribute(msdata + "UseCurrentLocale", "true"),
                    new XElement(xs + "complexType",
                        new XElement(xs + "choice",
                            new XAttribute("minOccurs", "0"),
                            new XAttribute("maxOccurs", "unbounded"),
                            TableSchema("Report",
                                "Id", "int", "Name", "string", "CobraCode", "string", "Version", "int",
                                "OriginalName", "string", "ReportTypeId", "int", "ReportTypeName", "string",
                                "Kind", "int", "ReportKindName", "string", "UploadDate", "dateTime",
                                "IsBilingual", "boolean", "IsMandatory", "boolean"),
                            TableSchema("ReportVersion",
                                "Version", "int", "IsBilingual", "boolean", "ReportFile", "base64Binary")))));
        }

        private static XElement TableSchema(string table, params string[] columns)
        {
            XNamespace xs = XsNs;
            XElement sequence = new XElement(xs + "sequence");
            for (int i = 0; i < columns.Length; i += 2)
            {
                sequence.Add(new XElement(xs + "element",
                    new XAttribute("name", columns[i]),
                    new XAttribute("type", "xs:" + columns[i + 1]),
                    new XAttribute("minOccurs", "0")));
            }
            return new XElement(xs + "element",
                new XAttribute("name", table),
                new XElement(xs + "complexType", sequence));
        }

        private static XDocument Fault(string code, string message)
        {
            XNamespace soap = SoapNs;
            return new XDocument(new XDeclaration("1.0", "utf-8", null),
                new XElement(soap + "Envelope",
                    new XAttribute(XNamespace.Xmlns + "soap", SoapNs),
                    new XElement(soap + "Body",
                        new XElement(soap + "Fault",
                            new XElement("faultcode", code),
                            new XElement("faultstring", message)))));
        }

        private static void WriteResponse(HttpListenerContext context, int status, XDocument document)
        {
            byte[] bytes;
            using (MemoryStream stream = new MemoryStream())
            {
                using (XmlWriter writer = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
                {
                    document.Save(writer);
                }
                bytes = stream.ToArray();
            }
            context.Response.StatusCode = status;
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.OutputStream.Close();
        }
    }
}
