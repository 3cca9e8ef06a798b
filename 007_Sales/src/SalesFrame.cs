using System;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Lorlalia.ReportLoader;
using Lorlalia.Util;
using Cobra.Base;
using Cobra.Conto.Data;
using Cobra.Conto.Frame;
using Cobra.Conto.Login;
using Cobra.Conto.Partner;
using Cobra.Config;
using Cobra.Conto.Query;
using Cobra.Conto.Report;
using Cobra.Custom;
using Cobra.Db;
using Cobra.Profile;
using Cobra.Context;
using Cobra.Util;
using System.Xml;
using LorlaLiaLicence.Licence;
using Sales.SalesForms;
using Cobra.Conto.Link;
using System.IO;
using System.IO.Ports;


namespace Sales
{
    public partial class SalesFrame : FrameBase
    {
        /// <summary>
        /// Holds the licence data read by ShowAbout and CheckLicenceFile. Both call Loaded() on
        /// this same instance.
        /// </summary>
        System.IO.Ports.SerialPort gsmPort = new SerialPort();
        private LorlaLiaLicence.Licence.LicenceInformation li = new LicenceInformation();
        protected Image UILanguageFlag = null;

        int productId = (int)ContoDataBase.Products.Sales;

        SqlConnection frameConnection = null;

        private String path = Path.GetDirectoryName(Application.ExecutablePath) + @"\Sales.xml";

        public SalesFrame()
        {
            InitializeComponent();
            RuntimePolicyHelper.Initialize();
        }

        private void PartnerFrame_Load(object sender, EventArgs e)
        {

            ShowAbout();
        }

        /// <summary>
        /// Every failed start path sets Tag to DialogResult.Abort and then closes the form. Success
        /// leaves Tag untouched and goes on to connect and load data.
        /// </summary>
        private void PartnerFrame_Shown(object sender, EventArgs e)
        {

            if (!DbIsOpen)
            {
                this.Tag = DialogResult.Abort;
                this.Close();
            }
            else
            {
                // Because this flag is fixed to true, the parameterless Login() is always tried
                // first. A result of 0 skips the dialog loop entirely.
                bool loginSuccessed = true;
                bool CancelClick = false;
                int loginResult = 2;  // 0-Sikeres, 1-Tryléps elérve, 2-Ismeretlen név/nincs ilyen jelszó, 3-Zárolt
                if (loginSuccessed)
                {
                    loginResult = ContoUser.Login();
                }
                if (loginResult == 2)
                {
                    string userName = String.Empty;
                    string password = String.Empty;

                    bool FirstTime = true;
                    bool oneUserWindows = false;
                    // A null current alias leaves the one-user mode off, so every pass of the loop
                    // prompts for credentials.
                    if (AppConfig.CurrentAlias != null)
                    {
                        oneUserWindows = (bool)AppConfig.CurrentAlias[AppConfig.Aliases.OneUserColumn];
                    }
                    // Results 2 (unknown) and 3 (locked) repeat the loop. Result 0 (success) and 1
                    // (try limit reached) end it, as does cancelling the dialog. For example, a
                    // mistyped name gives 2, a warning, and a new prompt. Reaching the limit gives
                    // 1, a warning, and the loop stops.
                    do
                    {
                        // Only the first pass in one-user mode uses the fixed credentials. If they
                        // fail, the next pass falls back to the login dialog.
                        if (FirstTime && oneUserWindows)
                        {
                            userName = "cobra";
                            password = "<password>";
                        }
                        else
                        {
                            userName = String.Empty;
                            password = String.Empty;

                            CancelClick = !LoginDialog.GetLogin(this, out userName, out password);
                        }
                        FirstTime = false;
                        if (!CancelClick)
                        {
                            loginResult = ContoUser.Login(userName, password);
                            switch (loginResult)
                            {
                                case 1:
                                    CMessageBox.Warning(this, LocalText.LoginTryCountReached);
                                    break;
                                case 2:
                                    CMessageBox.Warning(this, LocalText.LoginUnknownUser);
                                    break;
                                case 3:
                                    CMessageBox.Warning(this, LocalText.LoginLockedUser);
                                    break;
                            }
                        }
                    } while (!CancelClick && loginResult > 1);
                }
                else if (loginResult == 1)
                {
                    CMessageBox.Warning(this, LocalText.LoginTryCountReached);
                }
                else if (loginResult == 3)
                {
                    CMessageBox.Warning(this, LocalText.LoginLockedUser);
                }

                // A cancel leaves loginResult at its last non-zero value. So this test also
                // catches a cancel on the first prompt, where loginResult is still 2.
                if (CancelClick || loginResult > 0)
                {
                    this.Tag = DialogResult.Abort;
                    this.Close();
                }
                else
                {
                    // An automatic login counts as successful but must set a password before
                    // continuing. If ChangePassword returns false (the dialog was cancelled), the
                    // frame aborts.
                    if (ContoUser.LoginState == ContoUser.LoginStates.Auto)
                    {
                        CMessageBox.Warning(this, LocalText.UserNeedPassword);

                        if (!ChangePassword())
                        {
                            this.Tag = DialogResult.Abort;
                            this.Close();
                            return;
                        }
                    }

                    this.AddStatusLineUser(ContoUser.FullName);
                    XmlDocument favDocument = new XmlDocument();
                    XmlElement favorites = null;
                    try
                    {
                        favDocument.LoadXml(ContoUser.Favorites);
                        favorites = favDocument["Favorites"];
                    }
                    finally
                    {
                        favDocument = null;
                    }

                    // This is the frame's own connection, opened only when closed. The three table
                    // adapters are assigned to it below, and CheckSalesTables receives it too. The
                    // SMS and extra-data checks use base.Connection instead.
                    frameConnection = ConnectionManager.GetSqlConnection();
                    if (frameConnection.State == ConnectionState.Closed) frameConnection.Open();

                    this.CheckSalesTables();
                    this.CheckSmsTable();
                    this.CheckExtraDataTable();
                    this.CheckLicenceFile();
                    // Sets the confirm-exit menu image to the logged-in user's stored setting.
                    DrawConfirmExit();
                    // *************** ADATTÁBLÁK KARBANTARTÁS A DATASET-TEL *********************
                    salesTodoTableAdapter.Connection = frameConnection;
                    closeTodoTableAdapter.Connection = frameConnection;
                    contoUserTableAdapter.Connection = frameConnection;

                    // *************** DATASET KITÖLTÉS *********************************
                    this.contoUserTableAdapter.Fill(this.salesFrameDataSet.ContoUser);


                    // *************** KEZDÉSIÉRTÉKEK BEÁLLÍTÁSA ************************
                    this.userCombo.SelectedValue = ContoUser.Id;
                    this.TodoBrowserRefill();

                    this.CheckReport();

                    AddDotnetVersionStatusLine();

                }
            }
          
        }

        private void CheckReport()
        {
            CheckReports checkReports = new CheckReports();
            checkReports.Verify();
        }

        private void AddDababaseVersionStatusLine()
        {
        }

        private void AddDotnetVersionStatusLine()
        {
            // Adds a fixed status-line entry; the text is a constant and is not read from the
            // runtime.
            ToolStripStatusLabel dotnet = this.AddStatusLineItem(".NET verzió: " + "4.5.1", null, "DotnetVersion", "Futtatáshoz szükséges minimális .NET verzió");
        }

        private void CheckSalesTables()
        {
            CheckSalesTables checkSalesTables = new CheckSalesTables();
            // Runs on frameConnection, outside any try block, so an exception here stops the rest
            // of the Shown setup.
            checkSalesTables.VerifyIsExist(frameConnection);
        }

        private void CheckSmsTable()
        {
            // A failure here only warns and lets startup continue.
            try
            {
                CheckSmsTables check = new CheckSmsTables();
                check.VerifySmsData(base.Connection);
            }
            catch (Exception ex)
            {
                CMessageBox.Warning(this, "Sms adattáblák létrehozása sikertelen, sms nem hozhatók létre", ex.Message);
            }

        }

        private void CheckExtraDataTable()
        {
            try
            {
                // Like the SMS check, a failure is reported as a warning and startup goes on.
                CheckExtraDataTables checkEtraData = new CheckExtraDataTables();
                checkEtraData.VerifyExtraData(base.Connection);
            }
            catch (Exception ex)
            {
                CMessageBox.Warning(this, "Egyedi adattáblák létrehozása sikertelen, egyedi adatok nem hozhatók létre", ex.Message);
            }
        }

        private void CheckLicenceFile()
        {
            // ProgramId is set before Loaded() so that the load runs for the Sales product id.
            li.ProgramId = (int)ContoDataBase.Products.Sales;
            li.Loaded();

            if (li.ProductId != (int)ContoDataBase.Products.Sales && li.ProgramId != (int)ContoDataBase.Products.Sales)
            {
                try
                {
                    CMessageBox.Warning(this, "Hibás, hiányzó vagy lejárt licenszfájl miatt a program demó módban fut!", "Max. rögzíthető értékesítési ügyletek száma: 10");
                }
                catch (Exception ex)
                {
                    CMessageBox.Warning(this, "Nem értelmezett hiba, a programfutás nem folytatható!", ex.Message);
                    this.Tag = DialogResult.Abort;
                    this.Close();
                }
            }
        } 
        private void DrawConfirmExit()
        {
            // Shows the checkmark image when confirm-on-exit is on and the empty image when it is
            // off. The menu item uses this image instead of its Checked state.
            if (ContoUser.ConfirmExit)
            {
                this.ConfirmExitBtn.Image = Properties.Resources.checked_menuitem;
            }
            else
            {
                this.ConfirmExitBtn.Image = Properties.Resources.empty;
            }
        }

        private bool ChangePassword()
        {
            // The password dialog repeats until SetPassword reports OK or the user cancels. A
            // rejected password shows its validity message and asks again, and so does a failed one.
            bool OkState = true;
            bool CancelClick = false;
            string pass = string.Empty;
            ContoUser.PasswordValidity validity = ContoUser.PasswordValidity.OK;
            bool setFailed = false;
            do
            {
                CancelClick = !PasswordDialog.GetPassword(this, out pass);
                if (!CancelClick)
                {
                    try
                    {
                        setFailed = false;
                        validity = ContoUser.SetPassword(pass);
                        if (validity != ContoUser.PasswordValidity.OK)
                        {
                            CMessageBox.Warning(this, ContoUser.PasswordValidityMessage(validity));
                        }
                    }
                    catch (Exception ex)
                    {
                        setFailed = true;
                        CMessageBox.Warning(this, ex);
                    }
                }
            } while (!CancelClick && (setFailed || validity != ContoUser.PasswordValidity.OK));
            // A cancel returns false even after an earlier rejected attempt. The login path closes
            // the frame on false, while the menu command ignores the result.
            if (CancelClick || validity != ContoUser.PasswordValidity.OK)
            {
                OkState = false;
            }
            return OkState;

        }

        /// <summary>
        /// The user profile, with the current tax year copied into it, is saved only when the login
        /// state is Counted. The profile is not saved for other login states.
        /// </summary>
        private void PartnerFrame_FormClosed(object sender, FormClosedEventArgs e)
        {
            ProcessingExitProgram();

            if (ContoUser.LoginStates.Counted == ContoUser.LoginState)
            {
                XmlDocument favDocument = new XmlDocument();
                XmlNode rootFavorites = favDocument.CreateNode(XmlNodeType.Element, "Favorites", "");
                favDocument.AppendChild(rootFavorites);

                ContoUser.TaxYearId = Globals.CurrentTaxYearId;
                ContoUser.SaveUserProfile();
            }

        }

        private void ShowAbout()
        {
            AboutInfo info = new AboutInfo();
            if (li != null && li.Loaded() && li.ProductId == 14)
            {
                titleLabel.Text = li.LicenceTo;
            }
            else
            {
                titleLabel.Text = info.Title;
            }
            copyrightLabel.Text = info.Copyright;
            productlabel.Text = info.Product;
        }

        private void ProcessingExitProgram()
        {
            // Shows a non-cancellable wait box with the shutdown message while the close handler
            // runs.
            WaitBox waitBox = new WaitBox();
            waitBox.Line = "Program leállítási folyamat....";
            waitBox.Start("Kilépés programból", false);
        }

        /// <summary>
        /// Raised by the grid's refresh command; it reloads with the current filter values.
        /// </summary>
        private void Browser_RecRefreshCommand(object sender, EventArgs e)
        {
            this.TodoBrowserRefill();
        }

        /// <summary>
        /// The result depends on the two filter controls. No selected user gives userId 0. An empty
        /// date field gives today. For example, user 5 with an empty date loads the to-do items for
        /// (today, 5). The adapter has ClearBeforeFill set, so each call replaces the SalesTodo
        /// rows instead of appending.
        /// </summary>
        private void TodoBrowserRefill()
        {
            int userId = 0;
            if (this.userCombo.SelectedValue != null)
                userId = (int)this.userCombo.SelectedValue;
            DateTime refDate = DateTime.Today;
            if (!this.refDateEdit.DataField.IsNull) refDate = (DateTime)this.refDateEdit.Value;

            salesTodoTableAdapter.Fill(salesFrameDataSet.SalesTodo, refDate, userId);
        }

        private void Browser_RecOpenCommand(object sender, EventArgs e)
        {
            // With no current row there is nothing to open.
            if (this.Browser.CurrentRow == null) return;

            // The sale id and file id come from the hidden SalesId and SalesFileId columns, looked
            // up by column index. The casts need both cells to hold integers.
            SalesDialog dialog = new SalesDialog((int)this.Browser.CurrentRow.Cells[this.salesIdColumn.Index].Value,
                                                 (int)this.Browser.CurrentRow.Cells[this.salesFileIdColumn.Index].Value);
            // The grid is reloaded only when the dialog returns OK.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                TodoBrowserRefill();
            }
        }

        private void todoEventBtn_Click(object sender, EventArgs e)
        {
            if (this.Browser.CurrentRow == null) return;

            EventDialog dialog = new EventDialog(0, (int)this.Browser.CurrentRow.Cells[this.salesIdColumn.Index].Value);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                TodoClosing(); // mivel esemény rögzítéssel zárunk le, nincs külön esemény lezárás, lezárjuk a teendőt is
            }

        }

        private void closeNewDealineBtn_Click(object sender, EventArgs e)
        {
            if (this.Browser.CurrentRow == null) return;

            // Passes the to-do id from the hidden Id column, the sale id, and true. A reload
            // follows only on OK.
            TodoDialog dialog = new TodoDialog((int)this.Browser.CurrentRow.Cells[this.idColumn.Index].Value,
                                               (int)this.Browser.CurrentRow.Cells[this.salesIdColumn.Index].Value, true);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                TodoBrowserRefill();
            }
        }

        private void closeBtn_Click(object sender, EventArgs e)
        {
            if (this.Browser.CurrentRow == null) return;
            // The question defaults to No (Button2), so pressing Enter leaves the to-do item open.
            if (CMessageBox.Show(this, "A kiválasztott teendőt lezárni?", "Teendő lezárása", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, "") == DialogResult.No) return;
            this.TodoClosing();
        }

        /// <summary>
        /// The to-do id comes from the grid's current row, so this needs a current row; both
        /// callers check for one first.
        /// </summary>
        private void TodoClosing()
        {
            // *** teendő azonosítója alapján visszaolvasás hogy meglegyen az éppen lezárandó rekord
            closeTodoTableAdapter.Fill(salesFrameDataSet.CloseTodo, (int)this.Browser.CurrentRow.Cells[this.idColumn.Index].Value);

            // *** lezárás jelzése és mentés
            if (salesFrameDataSet.CloseTodo.Rows.Count > 0)
            {
                // Only the first returned row is changed; Update then writes it back through
                // closeTodoTableAdapter on frameConnection. When the read-back finds no row,
                // nothing is saved and the grid is not refilled.
                SalesFrameDataSet.CloseTodoRow closeTodoRow = (SalesFrameDataSet.CloseTodoRow)this.salesFrameDataSet.CloseTodo.Rows[0];
                closeTodoRow.IsClosed = true;
                closeTodoTableAdapter.Update(salesFrameDataSet.CloseTodo);
                this.TodoBrowserRefill();
            }
        }
        private void salesBrowseBtn_Click(object sender, EventArgs e)
        {
            // The constructor flag comes from the menu item: false for the first sales list and
            // true for the closed-sales list. Both open modelessly.
            SalesBrowser browser = new SalesBrowser(false);
            browser.Show();
        }

        private void closedSalesBtn_Click(object sender, EventArgs e)
        {
            SalesBrowser browser = new SalesBrowser(true);
            browser.Show();
        }

        private void salesFileBtn_Click(object sender, EventArgs e)
        {
            SalesFileBrowser browser = new SalesFileBrowser();
            browser.Show();
        }

        private void CloseDeletedBtn_Click(object sender, EventArgs e)
        {
            // The evaluation windows in this group all open modelessly, so several can be open
            // next to the main frame.
            EvaluationDialog dialog = new EvaluationDialog();
            dialog.Show();
        }

        private void averagePeriodBtn_Click(object sender, EventArgs e)
        {
            AveragePeriodDialog dialog = new AveragePeriodDialog();
            dialog.Show();
        }

        private void partnerTurnoverBtn_Click(object sender, EventArgs e)
        {
            PartnerTurnoverDialog dialog = new PartnerTurnoverDialog();
            dialog.Show();
        }

        private void byInterestBtn_Click(object sender, EventArgs e)
        {
            ByInterestDialog dialog = new ByInterestDialog();
            dialog.Show();
        }

        private void PartnerBtn_Click(object sender, EventArgs e)
        {

            PartnerBrowserHandler partnerBrowserHandler = new PartnerBrowserHandler();
            // Opens the partner browser in the customer screen type.
            partnerBrowserHandler.PartnerDialogType = (int)PartnerDialog.ScreenTypes.Customer;
            partnerBrowserHandler.Show();
        }

        private void CategoryBtn_Click(object sender, EventArgs e)
        {
            CategoryForm form = new CategoryForm();
            // Unlike most menu commands, this and the program settings dialog are modal.
            form.ShowDialog();
        }

        private void reportFormtLoadBtn_Click(object sender, EventArgs e)
        {
            ReportBrowserHandler handler = new ReportBrowserHandler();
            handler.Show();
        }

        private void queryBuilderBtn_Click(object sender, EventArgs e)
        {
            QueryBuilderBrowser browser = new QueryBuilderBrowser(false);
            // The query browser is created with false and then told to begin a new query.
            browser.IsNewQuery = true;
            browser.Show();
        }

        private void programParamBtn_Click(object sender, EventArgs e)
        {
            SettingDialog dialog = new SettingDialog();
            dialog.ShowDialog();
        }

        private void extraDataBtn_Click(object sender, EventArgs e)
        {
            // Extra data is scoped to the Sales product id and shown in non-category mode.
            // SafeShow is used instead of Show.
            ExtraDataBrowser browser = new ExtraDataBrowser((int)ContoDataBase.Products.Sales);
            browser.IsCategory = false;
            browser.SafeShow();
        }

        private void DatabaseSettingsBtn_Click(object sender, EventArgs e)
        {
            AliasBrowser browser = new AliasBrowser();
            browser.Show();
        }

        private void GeneralSettingsBtn_Click(object sender, EventArgs e)
        {
            // The using block disposes the modal dialog once it closes.
            using (ClientProfileDialog dialog = new ClientProfileDialog())
            {
                dialog.ShowDialog(this);
            }
        }

        private void PaswordModifingBtn_Click(object sender, EventArgs e)
        {
            // The result is not used here. A cancel simply keeps the current password.
            ChangePassword();
        }

        /// <summary>
        /// Flips the user's ConfirmExit setting and then redraws the menu image so it shows the new
        /// value.
        /// </summary>
        private void ConfirmExitBtn_Click(object sender, EventArgs e)
        {
            if (ContoUser.ConfirmExit)
            {
                ContoUser.ConfirmExit = false;
            }
            else
            {
                ContoUser.ConfirmExit = true;
            }

            DrawConfirmExit();
        }

        private void AboutBtn_Click(object sender, EventArgs e)
        {
            About dialog = new About();
            dialog.ShowDialog();
        }

        private void docuMenuBtn_Click(object sender, EventArgs e)
        {
            // Errors while creating or showing the documents browser are shown as an error message
            // instead of being thrown.
            try
            {
                Lorlalia.ReportLoader.DocumentsBrowser browser = new DocumentsBrowser();
                browser.Show();
            }
            catch (Exception documentsBrowserError)
            {
                CMessageBox.Error(this, "Hiba a müveletben", documentsBrowserError.Message);
            }
        }

        private void DeleteErrorLogBtn_Click(object sender, EventArgs e)
        {
            // The question defaults to No, so pressing Enter cancels the delete.
            if (CMessageBox.Show(this, "Müvelet indulhat?", string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2, string.Empty) == DialogResult.No) return;

            string logFileName = CApplicationContext.LogFileName;
            try
            {
                // A missing log file is not an error: success is reported whether or not a file
                // was deleted. Errors from the file delete are shown as a warning.
                if (System.IO.File.Exists(logFileName))
                {
                    System.IO.File.Delete(logFileName);
                }
                CMessageBox.Success();
            }
            catch (Exception Err)
            {
                CMessageBox.Warning(this, Err.Message);
            }
        }

        private void OpenErrorLogBtn_Click(object sender, EventArgs e)
        {
            this.ShowErrorLog();
        }
 
        private void licenceBtn_Click(object sender, EventArgs e)
        {
            string path;

            // The licence viewer is given the executable's folder. This local path hides the path
            // field of the same name.
            path = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
            LorlaLiaLicence.Licence.LicenceViewForm dialog = new LicenceViewForm(path);
            dialog.Show();
        }

        private void Exit_Click(object sender, EventArgs e)
        {
            // Closing the form runs PartnerFrame_FormClosed, which does the shutdown work.
            this.Close();
        }

        private void logoPanel_Click(object sender, EventArgs e)
        {
            SalesBrowser salesBrowser = new SalesBrowser(false);
            salesBrowser.Show();
        }
    }
}
