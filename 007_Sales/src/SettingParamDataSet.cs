namespace Sales
{
    using System;
    using System.Data;

    /// <summary>
    /// Typed DataSet of Sales' settings. It has no database table: its one ParamTable row is
    /// written as XML (with schema) into the PluginParam row's Value and read back from there.
    /// </summary>
    public partial class SettingParamDataSet : DataSet
    {
        private ParamTableDataTable tableParamTable;

        public SettingParamDataSet()
        {
            DataSetName = "SettingParamDataSet";
            tableParamTable = new ParamTableDataTable();
            Tables.Add(tableParamTable);
        }

        public ParamTableDataTable ParamTable
        {
            get { return tableParamTable; }
        }

        public partial class ParamTableDataTable : TypedTableBase<ParamTableRow>
        {
            public ParamTableDataTable()
            {
                TableName = "ParamTable";
                Columns.Add("PhoneChannelId", typeof(int));
                Columns.Add("EmailChannelId", typeof(int));
                Columns.Add("GraphColor", typeof(int));
                Columns.Add("IsStatusAutoDate", typeof(bool));
                Columns.Add("IsEventAutoDate", typeof(bool));
                Columns.Add("IsMakeEvent", typeof(bool));
            }

            public ParamTableRow NewParamTableRow() { return (ParamTableRow)NewRow(); }
            public void AddParamTableRow(ParamTableRow row) { Rows.Add(row); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ParamTableRow(builder); }
            protected override Type GetRowType() { return typeof(ParamTableRow); }
            protected override DataTable CreateInstance() { return new ParamTableDataTable(); }
        }

        public partial class ParamTableRow : DataRow
        {
            internal ParamTableRow(DataRowBuilder rb) : base(rb) { }

            public int PhoneChannelId { get { return (int)this["PhoneChannelId"]; } set { this["PhoneChannelId"] = value; } }
            public int EmailChannelId { get { return (int)this["EmailChannelId"]; } set { this["EmailChannelId"] = value; } }
            public int GraphColor { get { return (int)this["GraphColor"]; } set { this["GraphColor"] = value; } }
            public bool IsStatusAutoDate { get { return (bool)this["IsStatusAutoDate"]; } set { this["IsStatusAutoDate"] = value; } }
            public bool IsEventAutoDate { get { return (bool)this["IsEventAutoDate"]; } set { this["IsEventAutoDate"] = value; } }
            public bool IsMakeEvent { get { return (bool)this["IsMakeEvent"]; } set { this["IsMakeEvent"] = value; } }

            public bool IsPhoneChannelIdNull() { return IsNull("PhoneChannelId"); }
            public bool IsEmailChannelIdNull() { return IsNull("EmailChannelId"); }
            public bool IsGraphColorNull() { return IsNull("GraphColor"); }
            public bool IsIsStatusAutoDateNull() { return IsNull("IsStatusAutoDate"); }
            public bool IsIsEventAutoDateNull() { return IsNull("IsEventAutoDate"); }
            public bool IsIsMakeEventNull() { return IsNull("IsMakeEvent"); }
        }
    }
}
