/*
 * Lets a user pick reports from a remote SOAP report service and writes the chosen versions into a
 * target SQL Server database. When the form loads, it asks the service for a report list matching
 * DbVersion and fills the ReportList table that the grid is bound to, with mandatory reports
 * already ticked. The toolbar handlers set or flip the first grid column, IsSelected, on every
 * row. OnValidate then downloads each ticked report's version and builds Report rows carrying a
 * SHA-256 hash of the file and its language text. It saves them in one transaction to the catalog
 * named by InitialCatalog, so both properties must be set before the form loads.
 */
using System;
using System.Windows.Forms;
using System.ServiceModel;
using System.Data;
using Cobra.Base;
using Cobra.Db.Creator.CobraReportServiceReference;
using System.Data.SqlClient;
using System.Net;
using Cobra.Db.Creator.ReportUploadDataSetTableAdapters;
using System.Security.Cryptography;
using System.Text;

namespace Cobra.Db.Creator
{
    public partial class ReportUploadForm : InputBase
    {
        /// <summary>
        /// Target database name. The Load handler shows it in the title, and OnValidate only warns
        /// and saves nothing when it is null or empty.
        /// </summary>
        private string initialCatalog;
        //Célrendszer adatbázis neve
        public string InitialCatalog
        {
            set { initialCatalog = value; }
            get { return initialCatalog; }
        }
        /// <summary>
        /// Database version passed to the service's ReportList call, which decides which reports
        /// are listed; it is read only when the form loads.
        /// </summary>
        private int dbVersion;
        public int DbVersion
        {
            set { dbVersion = value; }
            get { return dbVersion; }
        }

        public ReportUploadForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the SOAP binding in code: one-minute open, close, send and receive timeouts,
        /// plain HTTP with security mode None, and buffered UTF-8 text messages. Buffer and message
        /// size limits are int.MaxValue, so a large list or report file in one response is not
        /// refused for its size.
        /// </summary>
        private BasicHttpBinding HttpBinding()
        {
            BasicHttpBinding Binding = new BasicHttpBinding();
            Binding.Name = "CobraReportSoap";
            Binding.CloseTimeout = new System.TimeSpan(0, 1, 0);
            Binding.OpenTimeout = new System.TimeSpan(0, 1, 0);
            Binding.ReceiveTimeout = new System.TimeSpan(0, 1, 0);
            Binding.SendTimeout = new System.TimeSpan(0, 1, 0);
            Binding.AllowCookies = false;
            Binding.BypassProxyOnLocal = false;
            Binding.HostNameComparisonMode = System.ServiceModel.HostNameComparisonMode.StrongWildcard;
            Binding.MaxBufferSize = int.MaxValue;
            Binding.MaxBufferPoolSize = 524288L;
            Binding.MaxReceivedMessageSize = int.MaxValue;
            Binding.MessageEncoding = WSMessageEncoding.Text;
            Binding.TextEncoding = System.Text.Encoding.UTF8;
            Binding.TransferMode = System.ServiceModel.TransferMode.Buffered;
            Binding.UseDefaultWebProxy = true;
            Binding.ReaderQuotas.MaxDepth = 32;
            Binding.ReaderQuotas.MaxStringContentLength = 8192;
            Binding.ReaderQuotas.MaxArrayLength = 16384;
            Binding.ReaderQuotas.MaxBytesPerRead = 4096;
            Binding.ReaderQuotas.MaxNameTableCharCount = 16384;
            Binding.Security.Mode = System.ServiceModel.BasicHttpSecurityMode.None;
            Binding.Security.Transport.ClientCredentialType = System.ServiceModel.HttpClientCredentialType.None;
            Binding.Security.Transport.ProxyCredentialType = System.ServiceModel.HttpProxyCredentialType.None;
            Binding.Security.Transport.Realm = string.Empty;
            Binding.Security.Message.ClientCredentialType = System.ServiceModel.BasicHttpMessageCredentialType.UserName;
            Binding.Security.Message.AlgorithmSuite = System.ServiceModel.Security.SecurityAlgorithmSuite.Default;

            return Binding;
        }

        private EndpointAddress EndPoint()
        {
            // The service URL is read from the CobraReportServiceUrl entry in appSettings.
            EndpointAddress EndPd = new System.ServiceModel.EndpointAddress(System.Configuration.ConfigurationManager.AppSettings["CobraReportServiceUrl"]);
            return EndPd;
        }

        /// <summary>
        /// Appends one ReportList row per service report and never clears the table first, so a
        /// second call would list every report twice. The wait box is stopped in the finally block,
        /// but service errors still propagate to the caller.
        /// </summary>
        private void LoadReportList()
        {
            WaitBox WB = new WaitBox();
            WB.Line = "Webszolgáltatás inicializálása";
            WB.Start("Riportlista letöltése");
            try
            {
                // This is a process-wide setting: HTTP POSTs are sent at once instead of first
                // waiting for a 100-Continue reply.
                ServicePointManager.Expect100Continue = false;
                using (CobraReportSoapClient CobraReportService = new CobraReportSoapClient(HttpBinding(), EndPoint()))
                {
                    ReportBrowserDataSet WsDataSet;
                    WB.Line = "Webszolgáltatás lekérdezése";
                    WsDataSet = CobraReportService.ReportList("", DbVersion, null);
                    WB.Line = "Lista készjtése";
                    foreach (ReportBrowserDataSet.ReportRow WsReportRow in WsDataSet.Report)
                    {
                        ReportUploadDataSet.ReportListRow reportRow = reportUploadDataSet.ReportList.NewReportListRow();
                        // Mandatory reports start ticked, and the user can still untick them
                        // because the IsSelected column is not read-only.
                        reportRow.IsSelected = WsReportRow.IsMandatory;
                        reportRow.ReportId = WsReportRow.Id;
                        reportRow.Name = WsReportRow.Name;
                        reportRow.CobraCode = WsReportRow.CobraCode;
                        reportRow.Version = WsReportRow.Version;
                        reportRow.OriginalName = WsReportRow.OriginalName;
                        reportRow.ReportTypeName = WsReportRow.ReportTypeName;
                        reportRow.ReportKindName = WsReportRow.ReportKindName;
                        reportRow.UploadDate = WsReportRow.UploadDate;
                        reportRow.IsBilingual = WsReportRow.IsBilingual;
                        // ReportTypeId and Kind are not shown in the grid, but OnValidate copies
                        // them into the Report rows it builds, so they must be filled here.
                        reportRow.ReportTypeId = WsReportRow.ReportTypeId;
                        reportRow.Kind = WsReportRow.Kind;  
                        reportUploadDataSet.ReportList.Rows.Add(reportRow);
                    }
                }
            }
            finally
            {
                WB.Stop();
            }
        }

        protected override void OnValidate()
        {
            if (string.IsNullOrEmpty(InitialCatalog))
                CMessageBox.Warning("Nincs megadva az adatbázis, amibe a riportokat be kell tölteni!");
            else
            {
                WaitBox WB = new WaitBox();
                WB.Line = "Webszolgáltatás inicializálása";
                WB.Start("Riportok letöltése");
                try
                {
                    ServicePointManager.Expect100Continue = false;
                    using (CobraReportSoapClient CobraReportService = new CobraReportSoapClient(HttpBinding(), EndPoint()))
                    {
                        // Only ticked list rows are processed. When nothing is ticked, no Report
                        // rows are added and the save step has nothing new to insert.
                        DataRow[] SelectedRows = reportUploadDataSet.ReportList.Select("IsSelected = true");
                        int Count = SelectedRows.Length;
                        int Actual = 0;
                        foreach (ReportUploadDataSet.ReportListRow reportListRow in SelectedRows)
                        {
                            Actual++;
                            // With three reports ticked, the second pass shows "(2 / 3)".
                            WB.Line = string.Format("Riport ({0} / {1}) letöltése a szerverről", Actual.ToString(), Count.ToString());
                            // A service error here leaves OnValidate before the database step is
                            // reached, so nothing from this run is saved.
                            ReportBrowserDataSet reportVersionSet = CobraReportService.GetReportVersion("", reportListRow.ReportId, reportListRow.Version);
                            // A report is used only when exactly one version row comes back. Zero
                            // or several rows skip that report silently, and the counter still
                            // advances.
                            if (reportVersionSet.ReportVersion.Rows.Count == 1)
                            {
                                WB.Line = string.Format("Riport ({0} / {1}) betöltése az adatbázisba", Actual.ToString(), Count.ToString());
                                ReportBrowserDataSet.ReportVersionRow reportVersionRow = reportVersionSet.ReportVersion.Rows[0] as ReportBrowserDataSet.ReportVersionRow;
                                if (reportVersionRow != null)
                                {
                                    ReportUploadDataSet.ReportRow reportRow = reportUploadDataSet.Report.NewReportRow();
                                    reportRow.IsBilingual = reportVersionRow.IsBilingual;
                                    // Generated and enabled are fixed to true. Code, type, kind
                                    // and name come from the list row, while version, file and
                                    // texts come from the downloaded version row.
                                    reportRow.IsGenerated = true;
                                    reportRow.IsEnabled = true;
                                    reportRow.CobraCode = reportListRow.CobraCode;
                                    reportRow.Version = reportVersionRow.Version;
                                    reportRow.ReportTypeId = reportListRow.ReportTypeId;
                                    reportRow.Kind = reportListRow.Kind;
                                    reportRow.Name = reportListRow.Name;
                                    reportRow.ReportFile = reportVersionRow.ReportFile;

                                    // Language stays empty when the version has no localized text,
                                    // so the hash then covers the report file plus only what
                                    // CalculateReportHash appends.
                                    string Language = string.Empty;
                                    if (!reportVersionRow.IsLocalizedTextNull())
                                    {
                                        Language = reportVersionRow.LocalizedText;
                                        reportRow.LocalizedText = Language;
                                    }
                                    if (!reportVersionRow.IsSampleDataNull())
                                        reportRow.SampleData = reportVersionRow.SampleData;
                                    if (!reportListRow.IsOriginalNameNull())
                                        reportRow.OriginalName = reportListRow.OriginalName;
                                    if (!reportVersionRow.IsDescriptionNull())
                                        reportRow.Description = reportVersionRow.Description;
                                    //A hash kiszámítása a nyomtatvány és a nyelv alapján
                                    reportRow.Hash = CalculateReportHash(reportRow.ReportFile, Language);
                                    // New rows have the RowState Added, which is what makes the
                                    // later Update issue inserts for them.
                                    reportUploadDataSet.Report.Rows.Add(reportRow);
                                }
                            }
                        }
                    }

                    WB.Line = "Riportok mentése az adatbázisba";
                    // SqlManager's global catalog is switched only long enough to build a
                    // connection string for the target database. It is put back once the
                    // transaction has begun, so other code using SqlManager keeps its previous
                    // catalog.
                    string OldInitialCatalog = SqlManager.InitialCatalog;
                    SqlManager.InitialCatalog = InitialCatalog;
                    using (SqlConnection Conn = new SqlConnection(SqlManager.GetConnectionString()))
                    {
                        Conn.Open();
                        SqlTransaction Trans = Conn.BeginTransaction();
                        SqlManager.InitialCatalog = OldInitialCatalog;
                        try
                        {
                            // Binding the adapter to this connection and transaction makes all
                            // inserts commit or roll back together. A failure rolls back every
                            // report and is shown in a message box instead of being thrown.
                            reportTableAdapter.Connection = Conn;
                            reportTableAdapter.Transaction = Trans;
                            reportTableAdapter.Update(this.reportUploadDataSet.Report);
                            Trans.Commit();
                        }
                        catch (Exception Ex)
                        {
                            Trans.Rollback();
                            MessageBox.Show(Ex.Message);
                        }
                        finally
                        {
                            Conn.Close();
                        }
                    }
                }
                finally
                {
                    WB.Stop();
                }
            }
        }


        /// <summary>
        /// Riport tartalmára és a betöltés nyelvére támaszkodik a hash számításban és visszatérési értéke Base64 string lesz.
        /// A hash hossza 44 karakter.
        /// </summary>
        /// <param name="ReportByte">Riport nyers tartalma byte[] formátumban</param>
        /// <param name="LanguageStr">Riport nyelvi szövege</param>
        /// <returns>Hash kód base64 stringben</returns>
        public string CalculateReportHash(byte[] ReportByte, string LanguageStr)
        {
            // Every exception inside, such as one from a null report array, is rethrown as
            // InvalidValueException with the text HashCalculationError.
            try
            {
                string Hash = string.Empty;
                byte[] LanguageByte;

                //Just make salt
                char[] Salt = "riportsalt".ToCharArray();
                LanguageStr += Salt.ToString();
                
                HashAlgorithm hashAlgorithm = new SHA256Managed();

                LanguageByte = System.Text.Encoding.UTF8.GetBytes(LanguageStr);
                
                //language és a reporattartalom összefűzése
                byte[] HashByte = new byte[ReportByte.Length + LanguageByte.Length];
                
                // The report bytes come first and the language bytes follow them. For example, a
                // 3-byte report and 5 language bytes give an 8-byte buffer, with the report at
                // indexes 0 to 2 and the language at 3 to 7.
                System.Array.Copy(ReportByte, HashByte, ReportByte.Length);
                System.Array.Copy(LanguageByte, 0, HashByte, ReportByte.Length, LanguageByte.Length);
                
                //és a hash
                string HashStr = Convert.ToBase64String(hashAlgorithm.ComputeHash(HashByte));
                // The 32-byte SHA-256 digest becomes ceil(32/3) = 11 Base64 groups of four
                // characters, the last one padded, which gives the 44 characters stated in the
                // summary.
                Hash = HashStr;

                return Hash;
            }
            catch
            {
                throw new InvalidValueException("HashCalculationError");
            }
        }

        private void ReportUploadForm_Load(object sender, EventArgs e)
        {
            // EditOnEnter lets a single click toggle an IsSelected checkbox. It is set before the
            // list is loaded.
            Browser.EditMode = DataGridViewEditMode.EditOnEnter;
            Text += ". Cél adatbázis: " + InitialCatalog;

            // Exceptions from LoadReportList are not caught in this handler.
            LoadReportList();
        }

        private void selectAllToolButton_SelectAll()
        {
            // EndEdit commits any checkbox cell still in edit mode, so a pending edit does not
            // overwrite the value set by the loop. Cells[0] is the IsSelected column, the first
            // column added in the designer.
            Browser.EndEdit();
            foreach (DataGridViewRow Row in Browser.Rows)
                Row.Cells[0].Value = true;
        }

        private void selectAllToolButton_DeselectAll()
        {
            Browser.EndEdit();
            foreach (DataGridViewRow Row in Browser.Rows)
                Row.Cells[0].Value = false;
        }

        private void selectAllToolButton_InvertSelection()
        {
            Browser.EndEdit();
            // Each row's flag is flipped separately, so a mixed selection turns into its mirror
            // image: ticked rows are unticked and unticked rows are ticked.
            foreach (DataGridViewRow Row in Browser.Rows)
                Row.Cells[0].Value = !(bool)Row.Cells[0].Value;
        }
    }
}
