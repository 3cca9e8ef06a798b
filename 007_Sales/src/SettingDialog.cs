/*
 * Keeps the program settings as a serialized XML dataset stored in the Value of one PluginParam
 * row, selected by a fixed Guid. Loading fills the channel list, then reads that row; if it is
 * missing, it inserts the row and writes defaults into it, otherwise it parses the stored XML into
 * the parameter dataset that the controls are bound to. The base dialog's AcceptChanges,
 * RejectChanges and HasChanges overrides save, discard or detect edits. The shared field row is
 * set only during loading and is what the color picker edits.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Cobra.Conto.Firm;
using Cobra.Base;
using Cobra.Conto.Data;
using Cobra.Util;

namespace Sales
{
    public partial class SettingDialog : DialogBase
    {
        /// <summary>
        /// Key of this dialog's PluginParam row, used by the fill that both loading and saving rely
        /// on.
        /// </summary>
        readonly Guid guid = new Guid("eb59dc70-0f19-4000-9842-bc6878b44a54");
        /// <summary>
        /// Stays null when the stored Value is empty or cannot be parsed, and the color link then
        /// does nothing.
        /// </summary>
        SettingParamDataSet.ParamTableRow row = null;
        
        public SettingDialog()
        {
            InitializeComponent();
            SetConnection();
        }

        private void Setting_Load(object sender, EventArgs e)
        {
            // Both combo boxes list this Channel table through separate binding sources, so it is
            // filled before the parameter values select from it.
            channelTableAdapter.Fill(settingDataSet.Channel);

            SettingDataSet.PluginParamRow pluginParamRow;

            try
            {
                pluginParamTableAdapter.Fill(settingDataSet.PluginParam, guid);

                // On first run an empty row is inserted and saved first; then defaults are built
                // (channel Id 1 for phone and email, light gray, all three flags true) and saved
                // as XML in a second Update.
                if (settingDataSet.PluginParam.Rows.Count == 0)
                {
                    // Inicializálás
                    pluginParamRow = (SettingDataSet.PluginParamRow)settingDataSet.PluginParam.NewRow();
                    pluginParamRow.Id = guid;
                    pluginParamRow.Value = string.Empty;
                    settingDataSet.PluginParam.Rows.Add(pluginParamRow);
                    pluginParamTableAdapter.Update(settingDataSet.PluginParam);

                    row = settingParamDataSet.ParamTable.NewParamTableRow();
                    row.PhoneChannelId = 1;
                    row.EmailChannelId = 1;
                    row.GraphColor = Color.LightGray.ToArgb();
                    row.IsStatusAutoDate = true;
                    row.IsEventAutoDate = true;
                    row.IsMakeEvent = true;
                    settingParamDataSet.ParamTable.AddParamTableRow(row);

                    System.IO.StringWriter tmpStringWriter = new System.IO.StringWriter();
                    settingParamDataSet.WriteXml(tmpStringWriter, System.Data.XmlWriteMode.WriteSchema);
                    settingDataSet.PluginParam.Rows[0]["Value"] = tmpStringWriter;
                    pluginParamTableAdapter.Update(settingDataSet.PluginParam);
                }
                else
                {
                    // An empty Value leaves row null and the controls unbound to any parameter
                    // row.
                    if ((string)settingDataSet.PluginParam.Rows[0][settingDataSet.PluginParam.ValueColumn] != string.Empty)
                    {
                        try
                        {
                            PluginParam.ReadXml(settingParamDataSet, (string)settingDataSet.PluginParam.Rows[0]["Value"]);
                            // Only the first ParamTable row is used.
                            row = (SettingParamDataSet.ParamTableRow)settingParamDataSet.ParamTable.Rows[0];
                            colorPanel.BackColor = Color.FromArgb(row.GraphColor);
                        }
                        catch (Exception XMLex)
                        {
                            CMessageBox.Warning(this, XMLex.Message);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CMessageBox.Warning(this, ex.Message);
            }
        }

        protected override void AcceptChanges()
        {
            UpdateAll();
        }

        /// <summary>
        /// Relies on load having left a PluginParam row at index 0. The whole parameter dataset is
        /// serialized again and written in one transaction; on any failure it rolls back and
        /// rethrows, and the connection is closed either way.
        /// </summary>
        private void UpdateAll()
        {
            System.Data.SqlClient.SqlConnection conn = Connection;
            conn.Open();
            System.Data.SqlClient.SqlTransaction trans = conn.BeginTransaction();
            try
            {
                pluginParamTableAdapter.Connection = conn;
                pluginParamTableAdapter.Transaction = trans;

                System.IO.StringWriter tmpStringWriter = new System.IO.StringWriter();
                settingParamDataSet.WriteXml(tmpStringWriter, System.Data.XmlWriteMode.WriteSchema);
                settingDataSet.PluginParam.Rows[0]["Value"] = tmpStringWriter;
                pluginParamTableAdapter.Update(settingDataSet.PluginParam);

                trans.Commit();
                // Accepted only after the commit, so a failed save keeps the pending changes.
                settingDataSet.AcceptChanges();
            }
            catch (Exception ex)
            {
                trans.Rollback();
                throw ex;
            }
            finally
            {
                conn.Close();
            }
        }

        protected override void RejectChanges()
        {
            settingDataSet.RejectChanges();
        }

        protected override bool HasChanges()
        {
            // Pushes the value still being edited in a bound control into the dataset, otherwise
            // that edit would not count as a change.
            Developer.EndEditBinding(paramTableBindingSource);
            return settingParamDataSet.HasChanges();
        }

        private void phoneLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ChannelsFormHandler frm = new ChannelsFormHandler();
            // Channels are reloaded only on OK, so the combos show channels added or renamed in
            // that dialog.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                channelTableAdapter.Fill(settingDataSet.Channel);
            }
        }

        private void colorLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (ColorDialog cd = new ColorDialog())
            {
                if (row == null)
                    return;
                // The picker starts from the current color and changes the row only on OK.
                cd.Color = Color.FromArgb(row.GraphColor);
                if (cd.ShowDialog() == DialogResult.OK)
                {
                    row.GraphColor = cd.Color.ToArgb();
                    colorPanel.BackColor = cd.Color;
                }
            }
        }
    }
}
