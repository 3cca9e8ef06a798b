using System.Collections.Generic;

namespace Sales
{
    /// <summary>
    /// Az értékesítés státuszai, ahogy a Sales.StatusId tárolja.
    /// </summary>
    public enum SalesStatus
    {
        Iterest = 0,
        Contact = 1,
        Sales = 2,
        Engaged = 3,
        Closed = 4,
        Deleted = 5
    }

    /// <summary>
    /// A státusz oszlop színes négyzetei (SalesStatusColumn), ugyanazokra a StatusId értékekre.
    /// </summary>
    public enum SalesStatuses
    {
        Started = 0,
        Partner = 1,
        Budget = 2,
        Order = 3,
        Success = 4,
        Canceled = 5
    }

    /// <summary>
    /// Kódlisták a combókhoz és rács oszlopokhoz: Names[Id] a listaelem, Id az érték, Name a szöveg.
    /// </summary>
    public static class SalesEnums
    {
        /// <summary>
        /// Egy kódlista elem.
        /// </summary>
        public class Item
        {
            public Item(int pId, string pName)
            {
                Id = pId;
                Name = pName;
            }

            public int Id { get; private set; }

            public string Name { get; private set; }

            public override string ToString()
            {
                return Name;
            }
        }

        /// <summary>
        /// Értékesítés státusz (Sales.StatusId, SalesStatus).
        /// </summary>
        public static class Status
        {
            public const string ValueMember = "Id";
            public const string DisplayMember = "Name";

            /// <summary>
            /// Minden hívás új listát ad, így a combók nem osztoznak egy pozíción.
            /// </summary>
            public static List<Item> Names
            {
                get
                {
                    return new List<Item>
                    {
                        new Item((int)SalesStatus.Iterest, "Érdeklődés"),
                        new Item((int)SalesStatus.Contact, "Kapcsolatfelvétel"),
                        new Item((int)SalesStatus.Sales, "Értékesítés"),
                        new Item((int)SalesStatus.Engaged, "Megrendelve"),
                        new Item((int)SalesStatus.Closed, "Teljesítve"),
                        new Item((int)SalesStatus.Deleted, "Lezárva")
                    };
                }
            }
        }

        /// <summary>
        /// Kapcsolat forrás (Sales.InitiatedId).
        /// </summary>
        public static class Initiated
        {
            public const string ValueMember = "Id";
            public const string DisplayMember = "Name";

            /// <summary>
            /// Minden hívás új listát ad, így a combók nem osztoznak egy pozíción.
            /// </summary>
            public static List<Item> Names
            {
                get
                {
                    return new List<Item>
                    {
                        new Item(0, "Telefon"),
                        new Item(1, "E-mail"),
                        new Item(2, "Személyes"),
                        new Item(3, "Ajánlás"),
                        new Item(4, "Egyéb")
                    };
                }
            }
        }
    }
}
