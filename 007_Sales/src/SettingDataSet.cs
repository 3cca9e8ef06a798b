namespace Sales
{
    using System;
    using System.Data;

    /// <summary>
    /// Typed DataSet of SettingDialog and SettingsValue: the channels the phone and e-mail combos
    /// offer, and the plugin parameter row that holds Sales' settings as XML.
    /// </summary>
    public partial class SettingDataSet : DataSet
    {
        private ChannelDataTable tableChannel;
        private PluginParamDataTable tablePluginParam;

        public SettingDataSet()
        {
            DataSetName = "SettingDataSet";
            tableChannel = new ChannelDataTable();
            Tables.Add(tableChannel);
            tablePluginParam = new PluginParamDataTable();
            Tables.Add(tablePluginParam);
        }

        public ChannelDataTable Channel
        {
            get { return tableChannel; }
        }

        public PluginParamDataTable PluginParam
        {
            get { return tablePluginParam; }
        }

        public partial class ChannelDataTable : TypedTableBase<ChannelRow>
        {
            public ChannelDataTable()
            {
                TableName = "Channel";
                DataColumn id = Columns.Add("Id", typeof(int));
                id.AllowDBNull = false;
                Columns.Add("Name", typeof(string));
                PrimaryKey = new DataColumn[] { id };
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new ChannelRow(builder); }
            protected override Type GetRowType() { return typeof(ChannelRow); }
            protected override DataTable CreateInstance() { return new ChannelDataTable(); }
        }

        public partial class ChannelRow : DataRow
        {
            internal ChannelRow(DataRowBuilder rb) : base(rb) { }
        }

        public partial class PluginParamDataTable : TypedTableBase<PluginParamRow>
        {
            public PluginParamDataTable()
            {
                TableName = "PluginParam";
                DataColumn id = Columns.Add("Id", typeof(Guid));
                id.AllowDBNull = false;
                Columns.Add("Value", typeof(string)).AllowDBNull = false;
                PrimaryKey = new DataColumn[] { id };
            }

            public DataColumn ValueColumn { get { return Columns["Value"]; } }

            public PluginParamRow NewPluginParamRow() { return (PluginParamRow)NewRow(); }
            public void AddPluginParamRow(PluginParamRow row) { Rows.Add(row); }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new PluginParamRow(builder); }
            protected override Type GetRowType() { return typeof(PluginParamRow); }
            protected override DataTable CreateInstance() { return new PluginParamDataTable(); }
        }

        public partial class PluginParamRow : DataRow
        {
            internal PluginParamRow(DataRowBuilder rb) : base(rb) { }

            public Guid Id { get { return (Guid)this["Id"]; } set { this["Id"] = value; } }
            public string Value { get { return (string)this["Value"]; } set { this["Value"] = value; } }
        }
    }
}

namespace Sales.SettingDataSetTableAdapters
{
    using System;
    using Cobra.Db;

    /// <summary>Fills the communication channels.</summary>
    public partial class ChannelTableAdapter : TableAdapterBase
    {
        public int Fill(SettingDataSet.ChannelDataTable dataTable)
        {
            return FillTable(dataTable, "SELECT [Id], [Name] FROM [dbo].[Channel] ORDER BY [Name]");
        }
    }

    /// <summary>Reads and writes one plugin's parameter row, keyed by the plugin's Guid.</summary>
    public partial class PluginParamTableAdapter : TableAdapterBase
    {
        protected override string InsertSql
        {
            get { return "INSERT INTO [dbo].[PluginParam] ([Id], [Value]) VALUES (@Id, @Value)"; }
        }

        protected override string UpdateSql
        {
            get { return "UPDATE [dbo].[PluginParam] SET [Value] = @Value WHERE [Id] = @Original_Id"; }
        }

        public int Fill(SettingDataSet.PluginParamDataTable dataTable, Guid id)
        {
            return FillTable(dataTable, "SELECT [Id], [Value] FROM [dbo].[PluginParam] WHERE [Id] = @Id", Param("@Id", id));
        }

        public int Update(SettingDataSet.PluginParamDataTable dataTable)
        {
            return UpdateTable(dataTable);
        }
    }
}
