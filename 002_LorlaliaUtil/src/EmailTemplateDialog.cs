/*
 * Edits one template row in a local untyped DataTable that mirrors dbo.LorlaliaEmailTemplate.
 * SafeLoad either creates a blank row for the product or loads the existing row by Id, then copies
 * its values into the name, subject and HTML editors. HasChanges compares the editors with the
 * row, and OnValidate requires a name and a subject. AcceptChanges writes the editors back into
 * the row, saves it through the private adapter and reads the resulting Id. RejectChanges undoes
 * pending edits on the table.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Cobra.Base;
using Cobra.Custom;
using Cobra.Db;
using LiveSwitch.TextControl;

namespace Lorlalia.Util
{
    /// <summary>
    /// Egy email sablon (dbo.LorlaliaEmailTemplate) felvitele és módosítása: megnevezés, tárgy és
    /// a HTML szöveg. AId 0: új sablon a megadott termékhez. Mentés után Id a sablon azonosítója.
    /// </summary>
    public class EmailTemplateDialog : DialogBase
    {
        /// <summary>
        /// mId below 1 selects a new template; any other value is the Id of the row to load.
        /// </summary>
        private readonly int mId;
        private readonly int mProductId;
        private readonly DataTable templateTable;
        private readonly LorlaliaEmailTemplateTableAdapter lorlaliaEmailTemplateTableAdapter;
        private DataRow templateRow;
        private TextLabel nameLabel;
        private TextEdit nameEdit;
        private TextLabel subjectLabel;
        private TextEdit subjectEdit;
        private TextLabel bodyLabel;
        private Editor htmlEditor;

        public int Id { get; private set; }

        public EmailTemplateDialog(int AId, int AProductId)
        {
            mId = AId;
            mProductId = AProductId;
            templateTable = new DataTable("LorlaliaEmailTemplate");
            DataColumn idColumn = templateTable.Columns.Add("Id", typeof(int));
            idColumn.AutoIncrement = true;
            // Negative auto-increment values, starting at -1, give an unsaved row a temporary key.
            // The SELECT that follows the INSERT returns the stored row, so its database Id can
            // take the place of the temporary one.
            idColumn.AutoIncrementSeed = -1;
            idColumn.AutoIncrementStep = -1;
            templateTable.PrimaryKey = new DataColumn[] { idColumn };
            templateTable.Columns.Add("ProductId", typeof(int));
            templateTable.Columns.Add("Name", typeof(string));
            templateTable.Columns.Add("Subject", typeof(string));
            templateTable.Columns.Add("BodyHtml", typeof(string));
            lorlaliaEmailTemplateTableAdapter = new LorlaliaEmailTemplateTableAdapter();
            InitializeComponent();
            SetConnection();
        }

        protected override void SafeLoad()
        {
            // Both 0 and negative Ids count as new.
            if (mId < 1)
            {
                IsNewRec = true;
                templateRow = templateTable.NewRow();
                templateRow["ProductId"] = mProductId;
                // Starting from empty strings lets an untouched new template compare equal in
                // HasChanges, and the row is saved with empty text rather than NULL.
                templateRow["Name"] = string.Empty;
                templateRow["Subject"] = string.Empty;
                templateRow["BodyHtml"] = string.Empty;
                templateTable.Rows.Add(templateRow);
            }
            else
            {
                lorlaliaEmailTemplateTableAdapter.Fill(templateTable, mId);
                // No returned row means no template has that Id, and the dialog stops with an
                // error instead of editing nothing.
                if (templateTable.Rows.Count == 0)
                    throw new InvalidValueException("Az email sablon nem található.");
                templateRow = templateTable.Rows[0];
            }
            nameEdit.Value = templateRow["Name"];
            subjectEdit.Value = templateRow["Subject"];
            // Convert.ToString turns DBNull into an empty string, so the editor never receives
            // null.
            htmlEditor.BodyHtml = Convert.ToString(templateRow["BodyHtml"]);
        }

        protected override void OnValidate()
        {
            // Name and subject are required; the HTML body may be empty.
            if (nameEdit.DataField.IsNull || subjectEdit.DataField.IsNull)
                throw new InvalidValueException(CMessageBox.MsgErrNotNull);
        }

        protected override bool HasChanges()
        {
            // Before SafeLoad has set the row, there is nothing to compare, so no changes are
            // reported.
            if (templateRow == null)
                return false;
            // Comparing through Convert.ToString treats DBNull and an empty string as equal. For
            // example, a NULL subject with an empty subject box is not a change.
            return Convert.ToString(nameEdit.Value) != Convert.ToString(templateRow["Name"])
                || Convert.ToString(subjectEdit.Value) != Convert.ToString(templateRow["Subject"])
                || htmlEditor.BodyHtml != Convert.ToString(templateRow["BodyHtml"]);
        }

        protected override void AcceptChanges()
        {
            templateRow["Name"] = Convert.ToString(nameEdit.Value);
            templateRow["Subject"] = Convert.ToString(subjectEdit.Value);
            templateRow["BodyHtml"] = htmlEditor.BodyHtml;
            // A failed save leaves the row pending, so OK can try again.
            lorlaliaEmailTemplateTableAdapter.Update(templateTable);
            // For a new template, this reads the Id returned by the INSERT's trailing SELECT; for
            // an existing one, it is mId.
            Id = (int)templateRow["Id"];
        }

        protected override void RejectChanges()
        {
            // RejectChanges restores modified rows to their original values and removes rows that
            // were added and never accepted.
            templateTable.RejectChanges();
        }

        private void InitializeComponent()
        {
            nameLabel = new TextLabel();
            nameEdit = new TextEdit();
            subjectLabel = new TextLabel();
            subjectEdit = new TextEdit();
            bodyLabel = new TextLabel();
            htmlEditor = new Editor();
            DataPanel.SuspendLayout();
            SuspendLayout();

            nameLabel.AutoSize = true;
            nameLabel.Location = new Point(8, 13);
            nameLabel.Name = "nameLabel";
            nameLabel.Text = "Megnevezés:*";
            nameEdit.Location = new Point(100, 10);
            nameEdit.Name = "nameEdit";
            nameEdit.MaxLength = 100;
            nameEdit.Size = new Size(250, 21);
            nameEdit.TabIndex = 0;
            subjectLabel.AutoSize = true;
            subjectLabel.Location = new Point(8, 40);
            subjectLabel.Name = "subjectLabel";
            subjectLabel.Text = "Tárgy:*";
            subjectEdit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            subjectEdit.Location = new Point(100, 37);
            subjectEdit.Name = "subjectEdit";
            subjectEdit.MaxLength = 255;
            subjectEdit.Size = new Size(470, 21);
            subjectEdit.TabIndex = 1;
            bodyLabel.AutoSize = true;
            bodyLabel.Location = new Point(8, 67);
            bodyLabel.Name = "bodyLabel";
            bodyLabel.Text = "Szöveg (HTML):";
            htmlEditor.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            htmlEditor.Location = new Point(8, 85);
            htmlEditor.Name = "htmlEditor";
            htmlEditor.Size = new Size(562, 300);
            htmlEditor.TabIndex = 2;

            DataPanel.Controls.Add(nameLabel);
            DataPanel.Controls.Add(nameEdit);
            DataPanel.Controls.Add(subjectLabel);
            DataPanel.Controls.Add(subjectEdit);
            DataPanel.Controls.Add(bodyLabel);
            DataPanel.Controls.Add(htmlEditor);
            ClientSize = new Size(588, 500);
            MinimumSize = new Size(400, 350);
            Name = "EmailTemplateDialog";
            Text = "Email sablon";
            StartPosition = FormStartPosition.CenterParent;
            DataPanel.ResumeLayout(false);
            DataPanel.PerformLayout();
            ResumeLayout(false);
        }

        private class LorlaliaEmailTemplateTableAdapter : TableAdapterBase
        {
            private const string SelectColumns =
                "SELECT [Id], [ProductId], [Name], [Subject], [BodyHtml] FROM [dbo].[LorlaliaEmailTemplate] ";

            protected override string InsertSql
            {
                get
                {
                    // SCOPE_IDENTITY returns the identity created by this INSERT in the same
                    // scope, so the SELECT returns exactly the inserted row. ProductId is written
                    // only here.
                    return "INSERT INTO [dbo].[LorlaliaEmailTemplate] ([ProductId], [Name], [Subject], [BodyHtml]) "
                        + "VALUES (@ProductId, @Name, @Subject, @BodyHtml); "
                        + SelectColumns + "WHERE [Id] = SCOPE_IDENTITY()";
                }
            }

            protected override string UpdateSql
            {
                get
                {
                    // The row is located by its original Id. ProductId is left unchanged, so a
                    // saved template stays with its product.
                    return "UPDATE [dbo].[LorlaliaEmailTemplate] SET [Name] = @Name, [Subject] = @Subject, [BodyHtml] = @BodyHtml "
                        + "WHERE [Id] = @Original_Id";
                }
            }

            public int Fill(DataTable table, int id)
            {
                // An Id matches at most one template, so the table gets zero or one row.
                return FillTable(table, SelectColumns + "WHERE [Id] = @Id", Param("@Id", id));
            }

            public int Update(DataTable table)
            {
                return UpdateTable(table);
            }
        }
    }
}
