namespace Cobra.Util
{
    using System;

    /// <summary>Day and year boundaries for date filters and periods.</summary>
    public static class DateUtils
    {
        public static DateTime StartOfDay(DateTime date)
        {
            return date.Date;
        }

        /// <summary>The last moment of the day that SQL Server's datetime holds (23:59:59.997).</summary>
        public static DateTime EndOfDay(DateTime date)
        {
            return date.Date.AddDays(1).AddMilliseconds(-3);
        }

        public static DateTime StartOfYear(int year)
        {
            return new DateTime(year, 1, 1);
        }

        public static DateTime EndOfYear(int year)
        {
            return EndOfDay(new DateTime(year, 12, 31));
        }
    }
}
