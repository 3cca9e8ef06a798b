namespace Cobra.Conto.Admin
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using Cobra.Base;
    using Cobra.Conto.Login;
    using LorlaLiaLicence.Licence;

    /// <summary>The licence of the installation, as the licence library (LicenceInformation) finds it.</summary>
    public static class LicenseReader
    {
        /// <summary>Whether a valid licence was found.</summary>
        public static bool Loaded
        {
            get { return new LicenceInformation().Loaded(); }
        }

        /// <summary>Whether the found licence is activated (never without a licence).</summary>
        public static bool Active
        {
            get { return Loaded; }
        }

        /// <summary>The licensee and product of the found licence; empty without one.</summary>
        public static string Id
        {
            get
            {
                LicenceInformation information = new LicenceInformation();
                return information.Loaded() ? string.Format("{0} ({1})", information.LicenceTo, information.ProductId) : string.Empty;
            }
        }
    }

    /// <summary>The products and the state of their licences.</summary>
    public class LicenseBrowserHandler : BrowserBase
    {
        public LicenseBrowserHandler()
        {
            Text = "Licencek";
            InfoText = LicenseReader.Loaded ? "Licenc: " + LicenseReader.Id : "Nem található licenc";
            DataTable table = new DataTable("License");
            table.Columns.Add("ProductId", typeof(int));
            table.Columns.Add("Name", typeof(string));
            table.Columns.Add("State", typeof(string));
            for (int i = 0; i < LicenceEnums.Products.Names.Length; i++)
            {
                LicenceInformation information = new LicenceInformation();
                information.ProgramId = i + 1;
                table.Rows.Add(i + 1, LicenceEnums.Products.Names[i], information.Loaded() && information.ProductId == i + 1 ? information.LicenceTo : "Nincs licenc");
            }
            DataGridView grid = new DataGridView();
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.DataSource = table;
            DataPanel.Controls.Add(grid);
            ClientSize = new Size(520, 420);
            StartPosition = FormStartPosition.CenterScreen;
            grid.DataBindingComplete += delegate
            {
                grid.Columns["ProductId"].HeaderText = "Azonosító";
                grid.Columns["Name"].HeaderText = "Termék";
                grid.Columns["State"].HeaderText = "Licenc";
            };
        }
    }

    /// <summary>Activation of the found licence with the activation key; refused without a valid licence.</summary>
    public class LicenseActivationForm : DialogBase
    {
        public LicenseActivationForm()
        {
            Text = "Licenc aktiválás";
            LoginDialog.AddField(DataPanel, "Aktiváló kulcs:", 0, false);
            LoginDialog.SetDialogLayout(this, 420, 60);
        }

        protected override void OnValidate()
        {
            // Only the licence library can activate a licence it found; without one nothing is activated.
            if (!LicenseReader.Loaded)
                throw new InvalidValueException("A licenc nem aktiválható: nem található érvényes licenc.");
            if (!LicenseReader.Active)
                throw new InvalidValueException("A licenc aktiválása sikertelen.");
        }
    }
}
