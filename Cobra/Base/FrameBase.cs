namespace Cobra.Base
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Net;
    using System.Windows.Forms;
    using Cobra.Context;
    using Cobra.Conto.Login;
    using Cobra.Db;
    using Cobra.Util;

    /// <summary>
    /// The base of the programs' main windows: MainPanel and a status line at the bottom. On
    /// Load it connects to the program's database (ConnectionManager); DbIsOpen tells whether
    /// that worked (the error is shown to the user) and Connection is the frame's connection.
    /// When the user asked for it (ContoUser.ConfirmExit), closing the frame is confirmed first.
    /// </summary>
    public class FrameBase : BaseForm
    {
        private const string MsgErrConnect = "Nem sikerült kapcsolódni az adatbázishoz.";
        private const string MsgConfirmExit = "Biztosan kilép a programból?";
        private readonly StatusStrip mStatusStrip;
        private bool mDbIsOpen;

        public FrameBase()
        {
            mStatusStrip = new StatusStrip();
            mStatusStrip.Name = "StatusStrip";
            mStatusStrip.Dock = DockStyle.Bottom;
            mStatusStrip.SizingGrip = true;
            SuspendLayout();
            Controls.Add(mStatusStrip);
            ResumeLayout(false);
        }

        /// <summary>Whether the frame could connect to the database when it loaded.</summary>
        public bool DbIsOpen
        {
            get { return mDbIsOpen; }
        }

        /// <summary>Whether the program uses the administrators' profile (set by the admin program).</summary>
        public bool UseAdminProfile { get; set; }

        protected string MsgConfirmRestart
        {
            get { return "A változás a program újraindítása után lép életbe. Újraindítja most a programot?"; }
        }

        protected override void OnLoad(EventArgs e)
        {
            try
            {
                SetConnection();
                Connection.Open();
                Connection.Close();
                mDbIsOpen = true;
                AddStatusLineItem(ConnectionManager.Server + " / " + ConnectionManager.Catalog, null, "Database", "Adatbázis");
            }
            catch (Exception exception)
            {
                mDbIsOpen = false;
                CMessageBox.Error(this, MsgErrConnect, exception);
            }
            OpaqueToolStrips(this);
            base.OnLoad(e);
        }

        /// <summary>
        /// Asks the user before the frame closes when his profile says so (ContoUser.ConfirmExit);
        /// on No the frame stays open. A frame that ends itself (its Tag set: Abort, Retry) and
        /// the admin program's frame (UseAdminProfile, no such setting there) close without asking.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (!e.Cancel && Tag == null && !UseAdminProfile && ContoUser.ConfirmExit
                && CMessageBox.Show(this, MsgConfirmExit, CMessageBox.CapConfirmation, MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                e.Cancel = true;
            base.OnFormClosing(e);
        }

        /// <summary>
        /// Mono paints a tool strip with a transparent back colour and the System renderer as a
        /// black bar; such strips of the frame get the control colour instead.
        /// </summary>
        private static void OpaqueToolStrips(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                ToolStrip strip = control as ToolStrip;
                if (strip != null && strip.BackColor == Color.Transparent && strip.RenderMode == ToolStripRenderMode.System)
                    strip.BackColor = SystemColors.Control;
                OpaqueToolStrips(control);
            }
        }

        /// <summary>Adds a label to the status line and returns it.</summary>
        public ToolStripStatusLabel AddStatusLineItem(string text, Image image, string name, string toolTip)
        {
            ToolStripStatusLabel label = new ToolStripStatusLabel(text, image);
            label.Name = name;
            label.ToolTipText = toolTip;
            label.BorderSides = ToolStripStatusLabelBorderSides.Right;
            mStatusStrip.Items.Add(label);
            return label;
        }

        /// <summary>Shows the logged-in user in the status line.</summary>
        public ToolStripStatusLabel AddStatusLineUser(string userName)
        {
            return AddStatusLineItem(userName, null, "User", "Bejelentkezett felhasználó");
        }

        /// <summary>Shows the error log (CApplicationContext.LogFileName) in a viewer window.</summary>
        public void ShowErrorLog()
        {
            string fileName = CApplicationContext.LogFileName;
            if (!File.Exists(fileName))
            {
                CMessageBox.Success(this, "A hibanapló üres.");
                return;
            }
            Form viewer = new Form();
            viewer.Text = "Hibanapló - " + fileName;
            viewer.ClientSize = new Size(760, 480);
            viewer.StartPosition = FormStartPosition.CenterParent;
            TextBox textBox = new TextBox();
            textBox.Multiline = true;
            textBox.ReadOnly = true;
            textBox.ScrollBars = ScrollBars.Both;
            textBox.WordWrap = false;
            textBox.Dock = DockStyle.Fill;
            textBox.Font = new Font(FontFamily.GenericMonospace, 9F);
            using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (StreamReader reader = new StreamReader(stream))
                textBox.Text = reader.ReadToEnd();
            viewer.Controls.Add(textBox);
            viewer.Show(this);
        }

        /// <summary>Opens the program's help file (&lt;exe name&gt;.chm beside the executable).</summary>
        public void ShowHelpContents()
        {
            string helpFile = Path.ChangeExtension(Application.ExecutablePath, ".chm");
            if (File.Exists(helpFile))
                Help.ShowHelp(this, helpFile);
            else
                CMessageBox.Warning(this, "A súgó nem található.", helpFile);
        }

        /// <summary>Reads the upgrade list at the address and reports whether it could be reached.</summary>
        public void CheckForUpgrade(string url)
        {
            try
            {
                WebRequest request = WebRequest.Create(url);
                request.Timeout = 15000;
                using (WebResponse response = request.GetResponse())
                {
                    CMessageBox.Success(this, string.Format("A frissítési lista elérhető: {0}{1}A program verziója: {2}",
                        url, Environment.NewLine, new AboutInfo().Version));
                }
            }
            catch (Exception exception) when (exception is WebException || exception is NotSupportedException || exception is UriFormatException)
            {
                CMessageBox.Warning(this, "A frissítési kiszolgáló nem érhető el.", exception.Message);
            }
        }
    }
}
