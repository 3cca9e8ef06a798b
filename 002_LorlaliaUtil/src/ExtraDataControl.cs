/*
 * Builds a column of labelled editors at run time, one for each extra data definition that matches
 * a product type and category. It fills them with the values stored for one srcAvatarId and writes
 * edited values back. LoadData gets definitions and stored values through the typed dataset's
 * table adapters, then calls one Initialize*Field helper per definition; each helper adds a
 * caption through CreateLabel and an editor whose Tag holds the definition id. SaveData walks
 * DataPanel's controls, chooses the handling by each control's exact type, finds or adds the
 * matching value row, and saves everything with one Update inside the caller's transaction. Every
 * value is stored as text. ChangeCommitted is wired to each editor and sets the flag that
 * HasChanges reports.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;

using Cobra.Custom;
using Lorlalia.Util;
using Lorlalia.Util.Properties;

namespace Lorlalia.Util
{
    public partial class ExtraDataControl : UserControl
    {
        /// <summary>
        /// Vertical pitch in pixels between rows: row n starts at n * 26 plus textFielNr.
        /// </summary>
        private int spacing = 26;
        /// <summary>
        /// Extra vertical offset built up by multiline Text fields. Each one adds 50, so the rows
        /// after it start below its 68-pixel box. LoadData resets it to 0.
        /// </summary>
        private int textFielNr = 0;
        /// <summary>
        /// Panel width passed to LoadData. String and Text editors are mWidth - 130 wide, so with
        /// 397 they are 267 wide and end at x 382.
        /// </summary>
        private int mWidth = 0;
        /// <summary>
        /// X of the editor column; captions start at x 4, to its left.
        /// </summary>
        private int locationX = 115;
        /// <summary>
        /// Only ChangeCommitted assigns this, so once it is true it stays true for the life of the
        /// control.
        /// </summary>
        private bool mHasChanges = false;

        public ExtraDataControl()
        {
            InitializeComponent();
            // Lets the user scroll to rows placed below the panel's visible height, since row
            // positions are absolute and grow with each definition.
            DataPanel.AutoScroll = true;
        }

        /// <summary>
        /// Builds one row per definition for productType and CategoryType, prefilled with the
        /// values stored for srcAvatarId. It only adds controls, so ResetData must clear the panel
        /// before a second call or the new rows stack on top of the old ones. Exceptions from value
        /// conversion or from the combo option query are not caught here and leave a partly built
        /// panel.
        /// </summary>
        public void LoadData(int srcAvatarId, int productType, int CategoryType, SqlConnection connection, int panelWidth)
        {
            // Layout state restarts for a fresh build, so the first row lands at y 0, with its
            // caption at y 3.
            textFielNr = 0;
            mWidth = panelWidth;

            // All three adapters share the caller's connection; the combo adapter uses it later,
            // inside InitializeComboField.
            extraDataTableAdapter.Connection = connection;
            extraDataComboValueTableAdapter.Connection = connection;
            extraDataSourceDataTableAdapter.Connection = connection;

            try
            {
                // The query gets a flag of 1 when CategoryType is 0 and 0 otherwise, together with
                // CategoryType itself.
                int allCategories = 1;
                if (CategoryType != 0)
                    allCategories = 0;

                // If either fill throws, the definitions are dropped, so no field is built and a
                // save cannot overwrite the stored values with defaults.
                extraDataTableAdapter.Fill(extraDataControlDataSet.ExtraData, productType, allCategories, CategoryType);
                extraDataSourceDataTableAdapter.Fill(extraDataControlDataSet.ExtraDataSourceData, srcAvatarId);
            }
            catch
            {
                extraDataControlDataSet.ExtraData.Clear();
            }

            // Row index used for layout, names and tab order. It rises for every definition,
            // including one with an unknown DataType that gets no controls, so such a definition
            // leaves an empty 26-pixel gap.
            int OrdinalNumber = 0;
            ExtraDataControlDataSet.ExtraDataSourceDataRow extraDataSourceDataRow = null;

            // Definitions are handled in the order the ExtraData table holds them, which sets the
            // on-screen order.
            foreach (ExtraDataControlDataSet.ExtraDataRow extraDataRow in extraDataControlDataSet.ExtraData.Rows)
            {
                extraDataSourceDataRow = null;
                // Each case looks up the stored value by definition id and srcAvatarId. It keeps a
                // type-specific default when there is no row or its Value is null, and converts
                // the stored text otherwise. Codes 0 to 7 pick the editor; any other code builds
                // nothing.
                switch (extraDataRow.DataType)
                {
                    case 0://Integer
                        int intValue = 0;
                        extraDataSourceDataRow = extraDataControlDataSet.ExtraDataSourceData.FindByExtraDataIdSrcAvatarId(extraDataRow.Id, srcAvatarId);
                        // Stored values are text; a string that is not a valid integer makes
                        // Convert.ToInt32 throw out of LoadData.
                        if (extraDataSourceDataRow != null && !extraDataSourceDataRow.IsValueNull())
                            intValue = Convert.ToInt32(extraDataSourceDataRow.Value);
                        InitializeIntegerField(OrdinalNumber, extraDataRow.Name, extraDataRow.Id, intValue, extraDataRow.IsPrintable);
                        break;
                    case 1://Decimal
                        decimal decimalValue = 0.0M;
                        extraDataSourceDataRow = extraDataControlDataSet.ExtraDataSourceData.FindByExtraDataIdSrcAvatarId(extraDataRow.Id, srcAvatarId);
                        if (extraDataSourceDataRow != null && !extraDataSourceDataRow.IsValueNull())
                            decimalValue = Convert.ToDecimal(extraDataSourceDataRow.Value);
                        InitializeDecimalField(OrdinalNumber, extraDataRow.Name, extraDataRow.Id, decimalValue, extraDataRow.IsPrintable);
                        break;
                    case 2://Date
                        // A missing date stays null, so the DateEdit keeps its own empty state
                        // instead of showing a default date.
                        DateTime? dateValue = null;
                        extraDataSourceDataRow = extraDataControlDataSet.ExtraDataSourceData.FindByExtraDataIdSrcAvatarId(extraDataRow.Id, srcAvatarId);
                        if (extraDataSourceDataRow != null && !extraDataSourceDataRow.IsValueNull())
                            dateValue = Convert.ToDateTime(extraDataSourceDataRow.Value);
                        InitializeDateField(OrdinalNumber, extraDataRow.Name, extraDataRow.Id, dateValue, extraDataRow.IsPrintable);
                        break;
                    case 3://String
                        string stringValue = string.Empty;
                        extraDataSourceDataRow = extraDataControlDataSet.ExtraDataSourceData.FindByExtraDataIdSrcAvatarId(extraDataRow.Id, srcAvatarId);
                        if (extraDataSourceDataRow != null && !extraDataSourceDataRow.IsValueNull())
                            stringValue = Convert.ToString(extraDataSourceDataRow.Value);
                        InitializeStringField(OrdinalNumber, extraDataRow.Name, extraDataRow.Id, stringValue, extraDataRow.IsPrintable);
                        break;
                    case 4://ShortString
                        stringValue = string.Empty;
                        extraDataSourceDataRow = extraDataControlDataSet.ExtraDataSourceData.FindByExtraDataIdSrcAvatarId(extraDataRow.Id, srcAvatarId);
                        if (extraDataSourceDataRow != null && !extraDataSourceDataRow.IsValueNull())
                            stringValue = Convert.ToString(extraDataSourceDataRow.Value);
                        InitializeShortStringField(OrdinalNumber, extraDataRow.Name, extraDataRow.Id, stringValue, extraDataRow.IsPrintable);
                        break;
                    case 7://Text
                        stringValue = string.Empty;
                        extraDataSourceDataRow = extraDataControlDataSet.ExtraDataSourceData.FindByExtraDataIdSrcAvatarId(extraDataRow.Id, srcAvatarId);
                        if (extraDataSourceDataRow != null && !extraDataSourceDataRow.IsValueNull())
                            stringValue = Convert.ToString(extraDataSourceDataRow.Value);
                        InitializeTextField(OrdinalNumber, extraDataRow.Name, extraDataRow.Id, stringValue, extraDataRow.IsPrintable);
                        // A Text field is 68 pixels high against the 26-pixel pitch. Adding 50
                        // after it pushes every later row down: the row with ordinal 3 after one
                        // Text field sits at 3 * 26 + 50 = 128.
                        textFielNr = textFielNr + 50;
                        break;
                    case 5://Boolean
                        bool boolValue = false;
                        extraDataSourceDataRow = extraDataControlDataSet.ExtraDataSourceData.FindByExtraDataIdSrcAvatarId(extraDataRow.Id, srcAvatarId);
                        if (extraDataSourceDataRow != null && !extraDataSourceDataRow.IsValueNull())
                        {
                            // SaveData writes "True" or "False" for check boxes, so only the exact
                            // text "True" gives a checked box; any other stored text, including
                            // "true", loads unchecked.
                            if (Convert.ToString(extraDataSourceDataRow.Value) == "True")
                                boolValue = true;
                            else
                                boolValue = false;
                        }
                        InitializeCheckBoxField(OrdinalNumber, extraDataRow.Name, extraDataRow.Id, boolValue, extraDataRow.IsPrintable);
                        break;
                    case 6://Combo
                        // For combos the stored Value is the item index that SaveData wrote from
                        // SelectedIndex, not an id of the option.
                        intValue = 0;
                        extraDataSourceDataRow = extraDataControlDataSet.ExtraDataSourceData.FindByExtraDataIdSrcAvatarId(extraDataRow.Id, srcAvatarId);
                        if (extraDataSourceDataRow != null && !extraDataSourceDataRow.IsValueNull())
                        {
                            try
                            {
                                if (extraDataSourceDataRow != null && !extraDataSourceDataRow.IsValueNull())
                                    intValue = Convert.ToInt32(extraDataSourceDataRow.Value);
                            }
                            catch
                            {
                                // Text that is not an integer falls back to -1, which
                                // InitializeComboField turns into no selection instead of an
                                // error.
                                intValue = -1;
                            }
                        }
                        else
                        {
                            // No stored value also means no selection.
                            intValue = -1;
                        }

                        InitializeComboField(OrdinalNumber, extraDataRow.Name, extraDataRow.Id, intValue, extraDataRow.IsPrintable);
                        break;
                    default:
                        break;
                }
                OrdinalNumber++;
            }
        }

        /// <summary>
        /// Writes the current editor values for srcAvatarId back through the caller's connection
        /// and transaction. It first reloads the stored rows, so it can tell which definitions
        /// already have a row to update and which need a new one. It then walks the panel, and one
        /// Update at the end sends the inserts and changes together.
        /// </summary>
        public void SaveData(int srcAvatarId, SqlConnection connection, SqlTransaction transaction)
        {
            extraDataSourceDataTableAdapter.Connection = connection;
            extraDataSourceDataTableAdapter.Transaction = transaction;
            try
            {
                // With ClearBeforeFill the table is replaced by what the database holds now, read
                // inside the transaction. A failure is swallowed and leaves whatever the table
                // held from LoadData; new rows are then added only where no row is found.
                extraDataSourceDataTableAdapter.Fill(extraDataControlDataSet.ExtraDataSourceData, srcAvatarId);
            }
            catch
            { }

            ExtraDataControlDataSet.ExtraDataSourceDataRow extraDataSourceDataRow = null;

            // Captions match none of the type tests below and are skipped. Every other control was
            // made by an Initialize helper and carries its definition id as an int in Tag, which
            // the casts rely on.
            foreach (Control c in DataPanel.Controls)
            {
                // The test is on the exact type, so an instance of a subclass of IntegerEdit, or
                // of any editor type below, would match no branch.
                if (c.GetType() == typeof(IntegerEdit))
                {
                    extraDataSourceDataRow = null;
                    // Find-or-add: every branch repeats this lookup and insert, keyed on
                    // definition id and srcAvatarId, so each field maps to one row.
                    extraDataSourceDataRow = extraDataControlDataSet.ExtraDataSourceData.FindByExtraDataIdSrcAvatarId((int)c.Tag, srcAvatarId);
                    if (extraDataSourceDataRow == null)
                    {
                        extraDataSourceDataRow = extraDataControlDataSet.ExtraDataSourceData.NewExtraDataSourceDataRow();
                        extraDataSourceDataRow.SrcAvatarId = srcAvatarId;
                        extraDataSourceDataRow.ExtraDataId = (int)c.Tag;
                        extraDataControlDataSet.ExtraDataSourceData.AddExtraDataSourceDataRow(extraDataSourceDataRow);
                    }
                    // An empty editor stores a database null instead of "0", and LoadData reads
                    // that back as the default 0.
                    if (((IntegerEdit)c).DataField.IsNull)
                    {
                        extraDataSourceDataRow.SetValueNull();
                    }
                    else
                    {
                        extraDataSourceDataRow.Value = ((IntegerEdit)c).Value.ToString();
                    }
                }
                if (c.GetType() == typeof(DecimalEdit))
                {
                    extraDataSourceDataRow = null;
                    extraDataSourceDataRow = extraDataControlDataSet.ExtraDataSourceData.FindByExtraDataIdSrcAvatarId((int)c.Tag, srcAvatarId);
                    if (extraDataSourceDataRow == null)
                    {
                        extraDataSourceDataRow = extraDataControlDataSet.ExtraDataSourceData.NewExtraDataSourceDataRow();
                        extraDataSourceDataRow.SrcAvatarId = srcAvatarId;
                        extraDataSourceDataRow.ExtraDataId = (int)c.Tag;
                        extraDataControlDataSet.ExtraDataSourceData.AddExtraDataSourceDataRow(extraDataSourceDataRow);
                    }
                    if (((DecimalEdit)c).DataField.IsNull)
                    {
                        extraDataSourceDataRow.SetValueNull();
                    }
                    else
                    {
                        extraDataSourceDataRow.Value = ((DecimalEdit)c).Value.ToString();
                    }
                }
                if (c.GetType() == typeof(DateEdit))
                {
                    extraDataSourceDataRow = null;
                    extraDataSourceDataRow = extraDataControlDataSet.ExtraDataSourceData.FindByExtraDataIdSrcAvatarId((int)c.Tag, srcAvatarId);
                    if (extraDataSourceDataRow == null)
                    {
                        extraDataSourceDataRow = extraDataControlDataSet.ExtraDataSourceData.NewExtraDataSourceDataRow();
                        extraDataSourceDataRow.SrcAvatarId = srcAvatarId;
                        extraDataSourceDataRow.ExtraDataId = (int)c.Tag;
                        extraDataControlDataSet.ExtraDataSourceData.AddExtraDataSourceDataRow(extraDataSourceDataRow);
                    }
                    if (((DateEdit)c).DataField.IsNull)
                    {
                        extraDataSourceDataRow.SetValueNull();
                    }
                    else
                    {
                        DateTime date = (DateTime)((DateEdit)c).Value;
                        // The date is written in the current culture's short date format and read
                        // back by Convert.ToDateTime under the current culture, so the round trip
                        // depends on both sides running under the same culture settings.
                        extraDataSourceDataRow.Value = date.ToShortDateString();
                    }
                }
                if (c.GetType() == typeof(TextEdit))
                {
                    extraDataSourceDataRow = null;
                    extraDataSourceDataRow = extraDataControlDataSet.ExtraDataSourceData.FindByExtraDataIdSrcAvatarId((int)c.Tag, srcAvatarId);
                    if (extraDataSourceDataRow == null)
                    {
                        extraDataSourceDataRow = extraDataControlDataSet.ExtraDataSourceData.NewExtraDataSourceDataRow();
                        extraDataSourceDataRow.SrcAvatarId = srcAvatarId;
                        extraDataSourceDataRow.ExtraDataId = (int)c.Tag;
                        extraDataControlDataSet.ExtraDataSourceData.AddExtraDataSourceDataRow(extraDataSourceDataRow);
                    }
                    if (((TextEdit)c).DataField.IsNull)
                    {
                        extraDataSourceDataRow.SetValueNull();
                    }
                    else
                    {
                        extraDataSourceDataRow.Value = ((TextEdit)c).Value.ToString();
                    }
                }
                if (c.GetType() == typeof(TextBox))
                {
                    extraDataSourceDataRow = null;
                    extraDataSourceDataRow = extraDataControlDataSet.ExtraDataSourceData.FindByExtraDataIdSrcAvatarId((int)c.Tag, srcAvatarId);
                    if (extraDataSourceDataRow == null)
                    {
                        extraDataSourceDataRow = extraDataControlDataSet.ExtraDataSourceData.NewExtraDataSourceDataRow();
                        extraDataSourceDataRow.SrcAvatarId = srcAvatarId;
                        extraDataSourceDataRow.ExtraDataId = (int)c.Tag;
                        extraDataControlDataSet.ExtraDataSourceData.AddExtraDataSourceDataRow(extraDataSourceDataRow);
                    }
                    // Multiline Text fields have no null state; an empty box is stored as an empty
                    // string.
                    extraDataSourceDataRow.Value = ((TextBox)c).Text;
                }
                if (c.GetType() == typeof(CheckBox))
                {
                    string stringValue = ((CheckBox)c).Checked.ToString();

                    extraDataSourceDataRow = null;
                    extraDataSourceDataRow = extraDataControlDataSet.ExtraDataSourceData.FindByExtraDataIdSrcAvatarId((int)c.Tag, srcAvatarId);
                    if (extraDataSourceDataRow == null)
                    {
                        extraDataSourceDataRow = extraDataControlDataSet.ExtraDataSourceData.NewExtraDataSourceDataRow();
                        extraDataSourceDataRow.SrcAvatarId = srcAvatarId;
                        extraDataSourceDataRow.ExtraDataId = (int)c.Tag;
                        extraDataControlDataSet.ExtraDataSourceData.AddExtraDataSourceDataRow(extraDataSourceDataRow);
                    }
                    // Value carries the text LoadData checks; ComboValue gets the literal "igen"
                    // or "nem" for the same choice.
                    if (((CheckBox)c).Checked)
                    {
                        extraDataSourceDataRow.Value = "True";
                        extraDataSourceDataRow.ComboValue = "igen";
                    }
                    else
                    {
                        extraDataSourceDataRow.Value = "False";
                        extraDataSourceDataRow.ComboValue = "nem";
                    }
                }

                if (c.GetType() == typeof(ComboBox))
                {
                    extraDataSourceDataRow = null;
                    extraDataSourceDataRow = extraDataControlDataSet.ExtraDataSourceData.FindByExtraDataIdSrcAvatarId((int)c.Tag, srcAvatarId);
                    if (extraDataSourceDataRow == null)
                    {
                        extraDataSourceDataRow = extraDataControlDataSet.ExtraDataSourceData.NewExtraDataSourceDataRow();
                        extraDataSourceDataRow.SrcAvatarId = srcAvatarId;
                        extraDataSourceDataRow.ExtraDataId = (int)c.Tag;
                        extraDataControlDataSet.ExtraDataSourceData.AddExtraDataSourceDataRow(extraDataSourceDataRow);
                    }
                    // Index and shown text are stored together: LoadData reads Value back to
                    // reselect the item, and ComboValue keeps the text. With no selection the
                    // index written is -1, which reloads as no selection.
                    extraDataSourceDataRow.Value = ((ComboBox)c).SelectedIndex.ToString();
                    extraDataSourceDataRow.ComboValue = ((ComboBox)c).Text;
                }
            }
            // Sends the added and modified rows in one call; rows for definitions with no control
            // on the panel stay as they were.
            extraDataSourceDataTableAdapter.Update(extraDataControlDataSet.ExtraDataSourceData);
        }

        /// <summary>
        /// Removes every generated caption and editor, as LoadData needs before it is called again.
        /// The change flag is not cleared here.
        /// </summary>
        public void ResetData()
        {
            DataPanel.Controls.Clear();
        }

        /// <summary>
        /// True once any editor has reported a committed change while the panel was visible.
        /// </summary>
        public bool HasChanges()
        {
            return this.mHasChanges;
        }

        /// <summary>
        /// Adds a caption and a right-aligned IntegerEdit for one definition at row OrdinalNumber.
        /// The handler is attached last, so setting the loaded value does not count as a change;
        /// the other helpers follow the same order.
        /// </summary>
        private void InitializeIntegerField(int OrdinalNumber, string labelName, int extraDataId, int value, bool isPrintable)
        {
            CreateLabel(OrdinalNumber, labelName, isPrintable);
            
            IntegerEdit integerEdit = new IntegerEdit();
            DataPanel.Controls.Add(integerEdit);
            integerEdit.AutoCompleteMode = AutoCompleteMode.Append;
            // Every control of a row uses OrdinalNumber * spacing + textFielNr, so they line up at
            // the same y.
            integerEdit.Location = new Point(locationX, OrdinalNumber * spacing + textFielNr);
            // Editors take tab index OrdinalNumber and captions 100 plus it, so tabbing visits the
            // editors in row order.
            integerEdit.TabIndex = OrdinalNumber;
            integerEdit.Name = "integerEdit" + OrdinalNumber.ToString();
            integerEdit.Size = new Size(60, 21);
            integerEdit.Tag = extraDataId;
            integerEdit.TextAlign = HorizontalAlignment.Right;
            integerEdit.Value = value;
            integerEdit.DataChangeCommitted += new EventHandler(ChangeCommitted);
        }

        /// <summary>
        /// Same layout as the integer field, with a wider, 100-pixel DecimalEdit.
        /// </summary>
        private void InitializeDecimalField(int OrdinalNumber, string labelName, int extraDataId, decimal value, bool isPrintable)
        {
            CreateLabel(OrdinalNumber, labelName, isPrintable);
            
            DecimalEdit decimalEdit = new DecimalEdit();
            DataPanel.Controls.Add(decimalEdit);
            decimalEdit.AutoCompleteMode = AutoCompleteMode.Append;
            decimalEdit.Location = new Point(locationX, OrdinalNumber * spacing + textFielNr);
            decimalEdit.Name = "DecimalEdit" + OrdinalNumber.ToString();
            decimalEdit.Size = new Size(100, 21);
            decimalEdit.TabIndex = OrdinalNumber;
            decimalEdit.Tag = extraDataId;
            decimalEdit.TextAlign = HorizontalAlignment.Right;
            decimalEdit.Value = value;
            decimalEdit.DataChangeCommitted += new EventHandler(ChangeCommitted);
        }

        /// <summary>
        /// Adds a caption and an 80-pixel DateEdit; a null value leaves the editor's value unset.
        /// </summary>
        private void InitializeDateField(int OrdinalNumber, string labelName, int extraDataId, DateTime? value, bool isPrintable)
        {
            CreateLabel(OrdinalNumber, labelName, isPrintable);

            DateEdit dateEdit = new DateEdit();
            DataPanel.Controls.Add(dateEdit);
            dateEdit.AutoCompleteMode = AutoCompleteMode.Append;
            dateEdit.Location = new Point(locationX, OrdinalNumber * spacing + textFielNr);
            dateEdit.Name = "DateEdit" + OrdinalNumber.ToString();
            dateEdit.Size = new Size(80, 21);
            dateEdit.TabIndex = OrdinalNumber;
            dateEdit.Tag = extraDataId;
            dateEdit.TextAlign = HorizontalAlignment.Left;
            if (value != null)
                dateEdit.Value = value;
            dateEdit.DataChangeCommitted += new EventHandler(ChangeCommitted);
        }

        /// <summary>
        /// Adds a caption and a TextEdit that reaches from the editor column to 15 pixels short of
        /// the width given to LoadData.
        /// </summary>
        private void InitializeStringField(int OrdinalNumber, string labelName, int extraDataId, string value, bool isPrintable)
        {
            CreateLabel(OrdinalNumber, labelName, isPrintable);

            TextEdit textEdit = new TextEdit();
            DataPanel.Controls.Add(textEdit);
            textEdit.AutoCompleteMode = AutoCompleteMode.Append;
            textEdit.Location = new Point(locationX, OrdinalNumber * spacing + textFielNr);
            textEdit.Name = "TextEdit" + OrdinalNumber.ToString();
            textEdit.Size = new Size(mWidth - 130, 21);
            textEdit.TabIndex = OrdinalNumber;
            textEdit.Tag = extraDataId;
            textEdit.Value = value;
            ((EditBase)textEdit).DataChangeCommitted += new EventHandler(ChangeCommitted);
        }

        /// <summary>
        /// Like the String field, but with a fixed 125-pixel TextEdit.
        /// </summary>
        private void InitializeShortStringField(int OrdinalNumber, string labelName, int extraDataId, string value, bool isPrintable)
        {
            CreateLabel(OrdinalNumber, labelName, isPrintable);
            
            TextEdit textEdit = new TextEdit();
            DataPanel.Controls.Add(textEdit);
            textEdit.AutoCompleteMode = AutoCompleteMode.Append;
            textEdit.Location = new Point(locationX, OrdinalNumber * spacing + textFielNr);
            textEdit.Name = "TextEdit" + OrdinalNumber.ToString();
            textEdit.Size = new Size(125, 21);
            textEdit.TabIndex = OrdinalNumber;
            textEdit.Tag = extraDataId;
            textEdit.Value = value;
            ((EditBase)textEdit).DataChangeCommitted += new EventHandler(ChangeCommitted);
        }

        /// <summary>
        /// Adds a multiline TextBox 68 pixels high with a vertical scroll bar; LoadData adds 50 to
        /// textFielNr after this call so the next row clears it.
        /// </summary>
        private void InitializeTextField(int OrdinalNumber, string labelName, int extraDataId, string value, bool isPrintable)
        {
            CreateLabel(OrdinalNumber, labelName, isPrintable);
                       
            TextBox textBox = new TextBox();
            DataPanel.Controls.Add(textBox);
            textBox.AcceptsReturn = true;
            // Sits 2 pixels lower than the editors of other rows' formula.
            textBox.Location = new Point(locationX, 2+ OrdinalNumber * spacing + textFielNr);
            textBox.Multiline = true;
            textBox.Name = "TextBox" + OrdinalNumber.ToString();
            textBox.ScrollBars = ScrollBars.Vertical;
            textBox.Size = new Size(mWidth - 130, 68);
            textBox.TabIndex = OrdinalNumber;
            textBox.Tag = extraDataId;
            textBox.Text = value;
            // TextChanged fires on every edit, not only on a commit as with the other editors. It
            // is attached after Text is set, so the loaded value is not counted.
            textBox.TextChanged += new EventHandler(ChangeCommitted);
        }

        private void InitializeCheckBoxField(int OrdinalNumber, string labelName, int extraDataId, bool value, bool isPrintable)
        {
            CreateLabel(OrdinalNumber, labelName, isPrintable);

            CheckBox checkBox = new CheckBox();
            DataPanel.Controls.Add(checkBox);
            checkBox.AutoSize = true;
            // Checked is set three times and only the last assignment, from value, holds. Click is
            // wired instead of CheckedChanged, so none of these assignments counts as a change.
            checkBox.Checked = true;
            checkBox.Location = new Point(locationX, OrdinalNumber * spacing + textFielNr + 2);
            checkBox.Name = "CheckBox" + OrdinalNumber.ToString();
            checkBox.Size = new Size(113, 17);
            checkBox.TabIndex = OrdinalNumber;
            checkBox.Checked = false;
            checkBox.Text = "";
            checkBox.UseVisualStyleBackColor = true;
            checkBox.Tag = extraDataId;
            checkBox.Checked = value;
            checkBox.Click += new EventHandler(ChangeCommitted);
        }

        /// <summary>
        /// Adds a caption and a ComboBox whose items are the options stored for this definition,
        /// queried once per combo field through the shared connection.
        /// </summary>
        private void InitializeComboField(int OrdinalNumber, string labelName, int extraDataId, int value, bool isPrintable)
        {
            CreateLabel(OrdinalNumber, labelName, isPrintable);

            ComboBox comboBox = new ComboBox();
            DataPanel.Controls.Add(comboBox);
            comboBox.Location = new Point(locationX, OrdinalNumber * spacing + textFielNr);
            comboBox.TabIndex = OrdinalNumber;
            comboBox.FormattingEnabled = true;
            comboBox.Name = "comboBox" + OrdinalNumber.ToString();
            comboBox.Size = new Size(121, 21);
            comboBox.Tag = extraDataId;
            comboBox.Items.Clear();
            // With ClearBeforeFill the table holds only this definition's options after the call,
            // and the loop also filters on ExtraDataId. Item order follows the query's row order,
            // and indexes saved earlier point at the right options only while that order stays the
            // same.
            extraDataComboValueTableAdapter.Fill(extraDataControlDataSet.ExtraDataComboValue, extraDataId);

            foreach (ExtraDataControlDataSet.ExtraDataComboValueRow storedExtraDataComboValueRow in extraDataControlDataSet.ExtraDataComboValue.Rows)
            {
                if (storedExtraDataComboValueRow.ExtraDataId == extraDataId)
                {
                    comboBox.Items.Add(storedExtraDataComboValueRow.ComboValue);
                }
            }

            // Must come after the items are added. -1 clears the selection, and an index beyond
            // the item count is shown as no selection.
            comboBox.SelectedIndex = value < comboBox.Items.Count ? value : -1;
            comboBox.SelectionChangeCommitted += new EventHandler(ChangeCommitted);
        }

        /// <summary>
        /// Shared handler for every editor's change event; changes raised while DataPanel is hidden
        /// are ignored.
        /// </summary>
        private void ChangeCommitted(object sender, EventArgs e)
        {
            if (DataPanel.Visible)
            {
                this.mHasChanges = true;
            }
        }

        /// <summary>
        /// Adds the caption for row OrdinalNumber at x 4, 3 pixels below the editor's top so the
        /// text lines up with it.
        /// </summary>
        private void CreateLabel(int OrdinalNumber, string labelName, bool isPrintable)
        {
            Label label = new Label();
            DataPanel.Controls.Add(label);
            label.AutoSize = true;
            label.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(238)));
            label.Name = "label" + OrdinalNumber.ToString();
            label.Size = new Size(95, 13);
            // Offsetting by 100 keeps captions after all editors in tab order.
            label.TabIndex = 100+OrdinalNumber;

            // Printable fields get the print icon at the left of the caption, and the leading
            // spaces in the text push the name past the icon.
            if (isPrintable)
            {
                label.Image = Lorlalia.Util.Properties.Resources.print;
                label.ImageAlign = ContentAlignment.MiddleLeft;
                label.Location = new Point(4, 3 + OrdinalNumber * spacing + textFielNr);
                label.Text = "      " + labelName + ":";
            }
            else
            {
                label.Location = new Point(4, 3 + OrdinalNumber * spacing + textFielNr);
                label.Text = labelName + ":";
            }
        }
    }
}
