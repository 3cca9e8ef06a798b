/*
 * Loads the script once when the form is built and keeps that text as the baseline. HasChanges
 * compares the text box with the baseline, and AcceptChanges writes the text back and makes it the
 * new baseline.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Cobra.Base;

namespace Cobra.Db.Creator
{
    /// <summary>
    /// Editor of custom.sql, the script that a new database gets last when "custom data" is
    /// ticked. The file is the one MainForm reads: "custom.sql" in the current folder, in the
    /// system ANSI code page. OK saves it (creating it when missing).
    /// </summary>
    public class CustomScriptForm : DialogBase
    {
        private const string ScriptFile = "custom.sql";

        private TextBox scriptTextBox;
        /// <summary>
        /// Stays empty when the file is missing, so an untouched empty editor reports no changes.
        /// </summary>
        private string mLoadedText = string.Empty;

        public CustomScriptForm()
        {
            InitializeComponent();

            if (File.Exists(ScriptFile))
            {
                // Reading and writing use the same Encoding.Default, so the saved bytes are read
                // back with the code page they were written in.
                mLoadedText = File.ReadAllText(ScriptFile, Encoding.Default);
            }
            scriptTextBox.Text = mLoadedText;
        }

        protected override bool HasChanges()
        {
            return scriptTextBox.Text != mLoadedText;
        }

        protected override void AcceptChanges()
        {
            File.WriteAllText(ScriptFile, scriptTextBox.Text, Encoding.Default);
            // Moving the baseline makes HasChanges false again until the next edit.
            mLoadedText = scriptTextBox.Text;
        }

        private void InitializeComponent()
        {
            scriptTextBox = new TextBox();
            DataPanel.SuspendLayout();
            SuspendLayout();

            scriptTextBox.AcceptsReturn = true;
            scriptTextBox.AcceptsTab = true;
            scriptTextBox.Dock = DockStyle.Fill;
            scriptTextBox.Font = new Font("Courier New", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            scriptTextBox.Multiline = true;
            scriptTextBox.Name = "scriptTextBox";
            scriptTextBox.ScrollBars = ScrollBars.Both;
            scriptTextBox.TabIndex = 0;
            scriptTextBox.WordWrap = false;

            DataPanel.Controls.Add(scriptTextBox);

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(640, 480);
            Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            MinimizeBox = false;
            Name = "CustomScriptForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Egyedi adatok szkript (custom.sql)";
            ShowInfoLabel = false;
            DataPanel.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
