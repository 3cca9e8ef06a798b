/*
 * Loads one plugin's settings from a PluginParam table, where a single row keyed by the class's
 * Guid holds a serialized XML copy of a parameter dataset. Load fills that row inside a
 * transaction. If no row exists, it builds a default parameter row, serializes it into a new
 * PluginParam row and saves it; otherwise it parses the stored XML and keeps the first parameter
 * row in srow. Each public property reads srow and falls back to a default when srow is null or
 * the column is null, so values read before Load, or after an empty stored value, are defaults.
 */
using System;
using System.Data;
using System.IO;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Cobra.Db;
using Cobra.Util;
namespace Sales
{
    public class SettingsValue
    {
        /// <summary>
        /// 데이터세트
        /// </summary>
        private SettingDataSet settingDataSet = new SettingDataSet();

        /// <summary>
        /// 파라메터 데이터세트
        /// </summary>
        private SettingParamDataSet settingParamDataSet = new SettingParamDataSet();

        /// <summary>
        /// 프로바이더
        /// </summary>
        private SettingDataSetTableAdapters.PluginParamTableAdapter pluginParamTableAdapter = new Sales.SettingDataSetTableAdapters.PluginParamTableAdapter();

        /// <summary>
        /// 인사이드 로우
        /// </summary>
         private SettingParamDataSet.ParamTableRow srow = null;

        /// <summary>
        /// 플러그인 아이디
        /// </summary>
        private Guid guid = new Guid("EB59DC70-0F19-4000-9842-BC6878B44A54");

        /// <summary>
        /// 전화채널
        /// </summary>
        public int PhoneChannelId
        {
            get
            {
                // 0 here means no stored value was read, since Load itself writes 1 for a new
                // default row.
                if (srow != null && srow.IsPhoneChannelIdNull() == false)
                    return srow.PhoneChannelId;
                else
                    return 0;
            }
        }

        /// <summary>
        /// 메일채널
        /// </summary>
        public int EmailChannelId
        {
            get
            {
                if (srow != null && srow.IsEmailChannelIdNull() == false)
                    return srow.EmailChannelId;
                else
                    return 0;
            }
        }

        /// <summary>
        /// 그래프색
        /// </summary>
        public int GraphColor
        {
            get
            {
                if (srow != null && srow.IsGraphColorNull() == false)
                    return srow.GraphColor;
                else
                    return 0;
            }
        }

        /// <summary>
        /// 상태 자동데이터
        /// </summary>
        public bool IsStatusAutoDate
        {
            get
            {
                // Unlike the integer properties, the boolean settings default to true when
                // missing, the same value Load writes for a new row.
                if (srow != null && srow.IsIsStatusAutoDateNull() == false)
                    return srow.IsStatusAutoDate;
                else
                    return true;
            }
        }

        /// <summary>
        /// 이벤트 자동데이터
        /// </summary>
        public bool IsEventAutoDate
        {
            get
            {
                if (srow != null && srow.IsIsEventAutoDateNull() == false)
                    return srow.IsEventAutoDate;
                else
                    return true;
            }
        }

        /// <summary>
        /// 이벤트 생성
        /// </summary>
        public bool IsMakeEvent
        {
            get
            {
                if (srow != null && srow.IsIsMakeEventNull() == false)
                    return srow.IsMakeEvent;
                else
                    return true;
            }
        }

        /// <summary>
        /// Call this before reading the properties; it returns true on success, and any failure
        /// rolls back the transaction and rethrows to the caller.
        /// </summary>
        public bool Load()
        {
            SqlConnection cs = ConnectionManager.GetSqlConnection();
            cs.Open();
            SqlTransaction tran = cs.BeginTransaction();

            try
            {
                // Binding the adapter to this connection and transaction makes Fill and the later
                // Update part of one unit that commits or rolls back together.
                this.pluginParamTableAdapter.Connection = cs;
                this.pluginParamTableAdapter.Transaction = tran;

                /// 엔티티 세팅 - 설비    
                this.pluginParamTableAdapter.Fill(this.settingDataSet.PluginParam, guid);

                /// 파라메터가 없을 경우
                if (this.settingDataSet.PluginParam.Rows.Count == 0)
                {
                    /// 파라메타테이블 생성
                    this.srow = this.settingParamDataSet.ParamTable.NewParamTableRow();
                    this.srow.PhoneChannelId = 1;
                    this.srow.EmailChannelId = 1;
                    // The color is kept as a packed ARGB integer so it fits the int GraphColor
                    // column.
                    this.srow.GraphColor = Color.LightGray.ToArgb();
                    this.srow.IsStatusAutoDate = true;
                    this.srow.IsEventAutoDate = true;
                    this.srow.IsMakeEvent = true;
                    this.settingParamDataSet.ParamTable.AddParamTableRow(this.srow);
                    // The table was empty before the add, so the new row is at index 0.
                    this.srow = (SettingParamDataSet.ParamTableRow)this.settingParamDataSet.ParamTable.Rows[0];

                    /// 엔티티 세팅 - 파라메타 로우
                    SettingDataSet.PluginParamRow irow;
                    irow = this.settingDataSet.PluginParam.NewPluginParamRow();
                    irow.Id = this.guid;
                    // Empty placeholder; the serialized XML replaces it before the Update.
                    irow.Value = String.Empty;
                    this.settingDataSet.PluginParam.AddPluginParamRow(irow);

                    /// 파라메타 시퀀스 -> 스트링
                    System.IO.StringWriter stringWriter = new System.IO.StringWriter();
                    // WriteSchema embeds the table schema with the data, so reading it back can
                    // rebuild the typed ParamTable columns.
                    this.settingParamDataSet.WriteXml(stringWriter, System.Data.XmlWriteMode.WriteSchema);

                    /// 스트링 -> 엔티티
                    this.settingDataSet.PluginParam.Rows[0]["Value"] = stringWriter;

                    /// 엔티티 업데이트
                    this.pluginParamTableAdapter.Update(this.settingDataSet.PluginParam);
                }
                /// 파라메터가 있을 경우 파라메타 테이블을 읽어 들인다.
                else
                {
                    // An empty stored Value skips parsing and leaves srow null, so every property
                    // reports its default (0 or true).
                    if ((string)this.settingDataSet.PluginParam.Rows[0][this.settingDataSet.PluginParam.ValueColumn] != String.Empty)
                    {
                        try
                        {
                            // Only the first ParamTable row of the parsed XML is used as the
                            // settings row.
                            PluginParam.ReadXml(this.settingParamDataSet, (string)this.settingDataSet.PluginParam.Rows[0]["Value"]);
                            srow = (SettingParamDataSet.ParamTableRow)this.settingParamDataSet.ParamTable.Rows[0];
                        }
                        catch (Exception ex)
                        {
                            // Only the inner message is carried on; the outer catch then rolls
                            // back and rethrows this new exception.
                            throw new Exception(ex.Message);
                        }
                    }
                }
                // The commit runs on both paths, saving the default row when one was created.
                tran.Commit();
                cs.Close();
            }
            catch (Exception as_er)
            {
                // Rolling back discards a default row that was inserted before a later step
                // failed.
                tran.Rollback();
                throw as_er;
            }
            return true;
        }

    }
}
