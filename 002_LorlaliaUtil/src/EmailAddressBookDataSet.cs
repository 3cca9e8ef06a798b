/*
 * Holds address groups and their entries in two tables linked by a constraining relation. Both
 * tables number their own Ids through AutoIncrement, so no database supplies keys. Items belong to
 * a group through AddressBookId, which must match an existing AddressBook.Id. Typed row helpers
 * let callers create, add and read item rows without indexing columns by name.
 */
using System;
using System.Data;

namespace Lorlalia.Util
{
    /// <summary>
    /// Typed DataSet of EmailAddressBook and GroupedEmailSending: address groups (AddressBook)
    /// and their entries (AddressBookItem), kept in EmailBook.xml beside the executable
    /// (WriteXml / ReadXml with schema). No adapter; the Ids are numbered here.
    /// </summary>
    public partial class EmailAddressBookDataSet : DataSet
    {
        public EmailAddressBookDataSet()
        {
            DataSetName = "EmailAddressBookDataSet";
            AddressBookDataTable addressBook = new AddressBookDataTable();
            AddressBookItemDataTable addressBookItem = new AddressBookItemDataTable();
            Tables.Add(addressBook);
            Tables.Add(addressBookItem);
            // The tables must be in the DataSet before this relation is added. Passing true
            // creates a ForeignKeyConstraint whose default rules cascade, so deleting a group
            // deletes its items. Adding an item whose AddressBookId matches no group throws an
            // InvalidConstraintException.
            Relations.Add(new DataRelation("FK_AddressBook_AddressBookItem",
                addressBook.Columns["Id"], addressBookItem.Columns["AddressBookId"], true));
        }

        public AddressBookDataTable AddressBook
        {
            get { return (AddressBookDataTable)Tables["AddressBook"]; }
        }

        public AddressBookItemDataTable AddressBookItem
        {
            get { return (AddressBookItemDataTable)Tables["AddressBookItem"]; }
        }

        public partial class AddressBookDataTable : DataTable
        {
            public AddressBookDataTable()
            {
                TableName = "AddressBook";
                DataColumn id = Columns.Add("Id", typeof(int));
                // Seed 1 and step 1 give new groups the Ids 1, 2, 3 in the order their rows are
                // created.
                id.AutoIncrement = true;
                id.AutoIncrementSeed = 1;
                id.AutoIncrementStep = 1;
                id.AllowDBNull = false;
                Columns.Add("Name", typeof(string));
                PrimaryKey = new DataColumn[] { id };
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new AddressBookRow(builder); }
            protected override Type GetRowType() { return typeof(AddressBookRow); }
            protected override DataTable CreateInstance() { return new AddressBookDataTable(); }
        }

        public partial class AddressBookRow : DataRow
        {
            /// <summary>
            /// AddressBookRow has no typed properties, so read its Id and Name through the column
            /// indexer.
            /// </summary>
            internal AddressBookRow(DataRowBuilder rb) : base(rb) { }
        }

        public partial class AddressBookItemDataTable : DataTable
        {
            public AddressBookItemDataTable()
            {
                TableName = "AddressBookItem";
                DataColumn id = Columns.Add("Id", typeof(int));
                // Item Ids are numbered independently of group Ids, so both tables can start at 1
                // without conflict.
                id.AutoIncrement = true;
                id.AutoIncrementSeed = 1;
                id.AutoIncrementStep = 1;
                id.AllowDBNull = false;
                // AddressBookId may not be null, so every item must name its group before it is
                // added.
                Columns.Add("AddressBookId", typeof(int)).AllowDBNull = false;
                Columns.Add("EmailAddress", typeof(string));
                Columns.Add("PartnerName", typeof(string));
                Columns.Add("Addresse", typeof(string));
                Columns.Add("PhonNumber", typeof(string));
                PrimaryKey = new DataColumn[] { id };
            }

            /// <summary>
            /// NewRow returns an AddressBookItemRow because of NewRowFromBuilder. The row is
            /// detached, and its auto-increment Id is already assigned, until AddAddressBookItemRow
            /// puts it in the table.
            /// </summary>
            public AddressBookItemRow NewAddressBookItemRow() { return (AddressBookItemRow)NewRow(); }
            /// <summary>
            /// Rows.Add checks both the primary key and the foreign key to AddressBook, and throws
            /// if either fails.
            /// </summary>
            public void AddAddressBookItemRow(AddressBookItemRow row) { Rows.Add(row); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new AddressBookItemRow(builder); }
            protected override Type GetRowType() { return typeof(AddressBookItemRow); }
            protected override DataTable CreateInstance() { return new AddressBookItemDataTable(); }
        }

        public partial class AddressBookItemRow : DataRow
        {
            internal AddressBookItemRow(DataRowBuilder rb) : base(rb) { }

            public int AddressBookId { get { return (int)this["AddressBookId"]; } set { this["AddressBookId"] = value; } }
            /// <summary>
            /// Each getter casts directly, so reading a DBNull column throws an
            /// InvalidCastException. EmailAddress, PartnerName and Addresse have Is…Null checks
            /// below; PhonNumber has none.
            /// </summary>
            public string EmailAddress { get { return (string)this["EmailAddress"]; } set { this["EmailAddress"] = value; } }
            public string PartnerName { get { return (string)this["PartnerName"]; } set { this["PartnerName"] = value; } }
            public string Addresse { get { return (string)this["Addresse"]; } set { this["Addresse"] = value; } }
            public string PhonNumber { get { return (string)this["PhonNumber"]; } set { this["PhonNumber"] = value; } }

            public bool IsEmailAddressNull() { return IsNull("EmailAddress"); }
            public bool IsPartnerNameNull() { return IsNull("PartnerName"); }
            public bool IsAddresseNull() { return IsNull("Addresse"); }
        }
    }
}
