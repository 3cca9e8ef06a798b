using System;

namespace Lorlalia.Util
{
    /// <summary>
    /// The data types of the extra-data fields, by the codes that ExtraDataControl handles
    /// (ExtraData.DataType). Names is the list the type combos show: Names[code].Id == code.
    /// </summary>
    public static class ExtraDataType
    {
        public const string ValueMember = "Id";
        public const string DisplayMember = "Name";

        public static readonly Item[] Names = new Item[]
        {
            new Item(0, "Egész szám"),
            new Item(1, "Tizedes szám"),
            new Item(2, "Dátum"),
            new Item(3, "Szöveg"),
            new Item(4, "Rövid szöveg"),
            new Item(5, "Igen/nem"),
            new Item(6, "Választólista"),
            new Item(7, "Hosszú szöveg")
        };

        public class Item
        {
            private readonly int mId;
            private readonly string mName;

            public Item(int id, string name)
            {
                mId = id;
                mName = name;
            }

            public int Id
            {
                get { return mId; }
            }

            public string Name
            {
                get { return mName; }
            }

            public override string ToString()
            {
                return mName;
            }
        }
    }
}
