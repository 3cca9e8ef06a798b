// Value conversions between TDS/CLR values and SQLite storage, and the T-SQL built-in functions
// registered on every SQLite connection of the SQL Server stand-in.
using System.Globalization;
using System.Text;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    /// <summary>
    /// Converts CLR and TDS values into the forms SQLite stores (dates as fixed-format text, GUIDs
    /// as upper-case text, whole numbers as long, other numbers as double) and supplies T-SQL
    /// built-ins as SQLite functions and a collation that Register attaches to a connection. The
    /// built-ins pass their arguments through ToText, ToNumber or ToDateTime, and Coerce and
    /// ConvertTo map values onto declared types.
    /// </summary>
    static class Funcs
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        public const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";

        /// <summary>A CLR value as SQLite stores it: dates as text, GUIDs as upper-case text, bools as 1/0.</summary>
        public static object ToSqlite(object v)
        {
            switch (v)
            {
                case null: return DBNull.Value;
                case DBNull _: return v;
                case DateTime d: return d.ToString(DateFormat, Inv);
                case DateTimeOffset o: return o.DateTime.ToString(DateFormat, Inv);
                case Guid g: return g.ToString().ToUpperInvariant();
                case bool b: return b ? 1L : 0L;
                case decimal m: return (double)m;
                case float f: return (double)f;
                case int i: return (long)i;
                case short s: return (long)s;
                case byte y: return (long)y;
                case TimeSpan t: return t.ToString();
                default: return v;
            }
        }

        /// <summary>A value converted for a variable or column of a declared type.</summary>
        public static object Coerce(object v, SqlType t)
        {
            v = ToSqlite(v);
            if (v is DBNull || t == null) return v;
            try
            {
                if (t.IsString) return ToText(v);
                if (t.Name == "bit") return Truthy(v) ? 1L : 0L;
                // A string such as '2.7' is parsed and truncated to 2, and tinyint, smallint and
                // int get no range check; SQL Server raises a conversion error for such a string
                // and an overflow error for an out-of-range value.
                if (t.IsInteger) return Convert.ToInt64(Math.Truncate(Convert.ToDouble(ToNumber(v), Inv)));
                if (t.IsNumeric) return Convert.ToDouble(ToNumber(v), Inv);
                if (t.IsDate) return ToDateTime(v).ToString(DateFormat, Inv);
                if (t.Name == "uniqueidentifier") return ToGuid(v).ToString().ToUpperInvariant();
                if (t.IsBinary) return ToBytes(v);
            }
            catch (FormatException) { throw new TsqlError(245, "Conversion failed when converting the value '" + ToText(v) + "' to data type " + t.Name + "."); }
            return v;
        }

        public static object ToNumber(object v)
        {
            if (v is string s)
            {
                s = s.Trim();
                long l;
                if (long.TryParse(s, NumberStyles.Integer, Inv, out l)) return l;
                return double.Parse(s, NumberStyles.Float, Inv);
            }
            if (v is bool b) return b ? 1L : 0L;
            return v;
        }

        public static bool Truthy(object v)
        {
            if (v is string s) return s.Equals("true", StringComparison.OrdinalIgnoreCase) || (s != "" && s != "0" && !s.Equals("false", StringComparison.OrdinalIgnoreCase));
            if (v is bool b) return b;
            return Convert.ToDouble(v, Inv) != 0;
        }

        static readonly string[] DateFormats = { DateFormat, "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd", "yyyy-MM-ddTHH:mm:ss.fff", "yyyy-MM-ddTHH:mm:ss",
            "yyyyMMdd", "yyyy.MM.dd", "yyyy.MM.dd.", "yyyy.MM.dd HH:mm:ss", "yyyy. MM. dd.", "yyyy/MM/dd", "yyyy-MM-dd HH:mm:ss.fffffff" };

        public static DateTime ToDateTime(object v)
        {
            switch (v)
            {
                case DateTime d: return d;
                case long l: return new DateTime(1900, 1, 1).AddDays(l);
                case double x: return new DateTime(1900, 1, 1).AddDays(x);
                case string s:
                    DateTime r;
                    if (DateTime.TryParseExact(s.Trim(), DateFormats, Inv, DateTimeStyles.None, out r)) return r;
                    if (DateTime.TryParse(s, Inv, DateTimeStyles.None, out r)) return r;
                    throw new TsqlError(241, "Conversion failed when converting date and/or time from character string.");
            }
            throw new TsqlError(241, "Conversion failed when converting date and/or time from character string.");
        }

        public static Guid ToGuid(object v)
        {
            if (v is Guid g) return g;
            if (v is byte[] b && b.Length == 16) return new Guid(b);
            Guid r;
            if (Guid.TryParse(ToText(v), out r)) return r;
            throw new TsqlError(8169, "Conversion failed when converting from a character string to uniqueidentifier.");
        }

        public static byte[] ToBytes(object v)
        {
            switch (v)
            {
                case byte[] b: return b;
                case string s: return Encoding.Unicode.GetBytes(s);
                case long l: var lb = BitConverter.GetBytes(l); Array.Reverse(lb); return lb;
                case Guid g: return g.ToByteArray();
            }
            return Encoding.Unicode.GetBytes(ToText(v));
        }

        public static string ToText(object v)
        {
            switch (v)
            {
                case null: return null;
                case DBNull _: return null;
                case string s: return s;
                case double d: return d.ToString("0.##############", Inv);
                case decimal m: return m.ToString(Inv);
                case DateTime t: return t.ToString(DateFormat, Inv);
                case bool b: return b ? "1" : "0";
                case byte[] bytes: return "0x" + Convert.ToHexString(bytes);
                case Guid g: return g.ToString().ToUpperInvariant();
                default: return Convert.ToString(v, Inv);
            }
        }

        /// <summary>The SQL Server type of a value (for parameters of unknown type and untyped result columns).</summary>
        public static SqlType TypeOfValue(object v)
        {
            switch (v)
            {
                case long l: return l >= int.MinValue && l <= int.MaxValue ? SqlType.Int : SqlType.BigInt;
                case int _: return SqlType.Int;
                case short _: return new SqlType("smallint");
                case byte _: return new SqlType("tinyint");
                case bool _: return SqlType.Bit;
                case double _: case float _: return SqlType.Float;
                case decimal _: return new SqlType("decimal", 0, 38, 10);
                case DateTime _: return SqlType.DateTime;
                case Guid _: return SqlType.Guid;
                case byte[] _: return SqlType.VarBinary;
                default: return SqlType.NVarChar;
            }
        }

        static object N(object v) { return v is DBNull ? null : v; }
        static object Db(object v) { return v ?? DBNull.Value; }
        static long Int(object v) { return Convert.ToInt64(ToNumber(v), Inv); }

        /// <summary>T-SQL '+': concatenation when either side is text, else arithmetic.</summary>
        public static object Add(object a, object b)
        {
            a = N(a); b = N(b);
            if (a == null || b == null) return null;
            if (a is byte[] x && b is byte[] y) return x.Concat(y).ToArray();
            bool at = a is string, bt = b is string;
            if (at && bt) return (string)a + (string)b;
            if (at || bt)
            {
                // When the text side does not parse as a number, the two values are concatenated
                // instead; SQL Server raises conversion error 245 for an expression such as 'abc'
                // + 1.
                try
                {
                    object na = ToNumber(a), nb = ToNumber(b);
                    return Add(na, nb);
                }
                catch (FormatException) { return ToText(a) + ToText(b); }
            }
            if (a is long la && b is long lb) return la + lb;
            return Convert.ToDouble(a, Inv) + Convert.ToDouble(b, Inv);
        }

        public static void Register(SqliteConnection c, Session s)
        {
            c.CreateCollation("CI", (x, y) => string.Compare(x.TrimEnd(), y.TrimEnd(), Inv, CompareOptions.IgnoreCase));
            c.CreateFunction("like", (string p, string v) => Like(p, v, null), true);
            c.CreateFunction("like", (string p, string v, string e) => Like(p, v, e), true);
            c.CreateFunction("tsql_add", (object a, object b) => Db(Add(a, b)), true);
            c.CreateFunction("tsql_getdate", () => DateTime.Now.ToString(DateFormat, Inv), false);
            c.CreateFunction("tsql_newid", () => Guid.NewGuid().ToString().ToUpperInvariant(), false);
            c.CreateFunction("tsql_lower", (string a) => a?.ToLowerInvariant(), true);
            c.CreateFunction("tsql_upper", (string a) => a?.ToUpperInvariant(), true);
            c.CreateFunction("tsql_len", (object a) => N(a) == null ? null : (object)(long)ToText(a).TrimEnd(' ').Length, true);
            // Every character counts as 2 bytes, and every non-null value that is neither text nor
            // binary counts as 8; SQL Server reports the storage size of the type, such as 4 for
            // an int or 1 per varchar character.
            c.CreateFunction("tsql_datalength", (object a) => N(a) == null ? null : (object)(long)(a is byte[] b ? b.Length : a is string t ? t.Length * 2 : 8), true);
            // A negative length is clamped to 0, which gives an empty string; SQL Server raises an
            // invalid length parameter error for LEFT and RIGHT.
            c.CreateFunction("tsql_left", (string a, object n) => a == null || N(n) == null ? null : a.Substring(0, (int)Math.Min(a.Length, Math.Max(0, Int(n)))), true);
            c.CreateFunction("tsql_right", (string a, object n) => a == null || N(n) == null ? null : a.Substring(a.Length - (int)Math.Min(a.Length, Math.Max(0, Int(n)))), true);
            c.CreateFunction("tsql_charindex", (object[] a) =>
            {
                string find = ToText(N(a[0])), str = ToText(N(a[1]));
                if (find == null || str == null) return null;
                int start = a.Length > 2 && N(a[2]) != null ? (int)Math.Max(1, Int(a[2])) : 1;
                if (start > str.Length) return (object)0L;
                return (object)(long)(str.IndexOf(find, start - 1, StringComparison.OrdinalIgnoreCase) + 1);
            }, true);
            c.CreateFunction("tsql_quotename", (object[] a) =>
            {
                string v = ToText(N(a[0]));
                if (v == null) return null;
                // Input of any length is quoted, and an unrecognised quote character falls back to
                // brackets; SQL Server returns NULL for input over 128 characters and for an
                // unsupported quote character.
                string q = a.Length > 1 ? ToText(N(a[1])) ?? "[" : "[";
                if (q == "'") return "'" + v.Replace("'", "''") + "'";
                if (q == "\"") return "\"" + v.Replace("\"", "\"\"") + "\"";
                return "[" + v.Replace("]", "]]") + "]";
            }, true);
            c.CreateFunction("tsql_convert", (object[] a) => Db(ConvertTo(ToText(N(a[0])), N(a[1]), a.Length > 2 && N(a[2]) != null ? (int)Int(a[2]) : -1, a.Length > 3 ? ToText(N(a[3])) : null)), true);
            c.CreateFunction("tsql_dateadd", (string part, object n, object d) => N(d) == null || N(n) == null ? null : DateAdd(part, Int(n), ToDateTime(d)).ToString(DateFormat, Inv), true);
            c.CreateFunction("tsql_datediff", (string part, object a, object b) => N(a) == null || N(b) == null ? null : (object)DateDiff(part, ToDateTime(a), ToDateTime(b)), true);
            c.CreateFunction("tsql_datepart", (string part, object d) => N(d) == null ? null : (object)DatePart(part, ToDateTime(d)), true);
            c.CreateFunction("tsql_rowversion", () => RowVersion(), false);
            c.CreateFunction("tsql_soundex", (string a) => a == null ? null : Soundex(a), true);
            c.CreateFunction("tsql_difference", (string a, string b) => a == null || b == null ? null : (object)(long)Soundex(a).Zip(Soundex(b), (x, y) => x == y ? 1 : 0).Sum(), true);
            c.CreateFunction("db_id", (object[] a) =>
            {
                string name = a.Length > 0 ? ToText(N(a[0])) : s?.Database;
                var db = Server.Databases().FirstOrDefault(x => x.Name.Equals(name ?? "", StringComparison.OrdinalIgnoreCase));
                return db.Name == null ? null : (object)(long)db.Id;
            }, false);
            c.CreateFunction("db_name", (object[] a) =>
            {
                if (a.Length == 0 || N(a[0]) == null) return s?.Database ?? "master";
                long id = Int(a[0]);
                return Server.Databases().FirstOrDefault(x => x.Id == id).Name;
            }, false);
            c.CreateFunction("object_id", (object[] a) => Db(Engine.ObjectId(c, ToText(N(a[0])))), false);
            c.CreateFunction("tsql_user", () => s?.Login ?? "dbo", false);
        }

        static long sRowVersion;

        /// <summary>A new timestamp / rowversion value: 8 bytes, big-endian, increasing across the server's life and restarts.</summary>
        static byte[] RowVersion()
        {
            long last, next;
            // Values come from the UTC clock, are raised by one when the clock has not advanced,
            // and are shared by all databases; SQL Server keeps a counter per database that does
            // not depend on the time.
            do { last = Interlocked.Read(ref sRowVersion); next = Math.Max(last + 1, DateTime.UtcNow.Ticks); }
            while (Interlocked.CompareExchange(ref sRowVersion, next, last) != last);
            var b = BitConverter.GetBytes(next);
            Array.Reverse(b);
            return b;
        }

        /// <summary>T-SQL SOUNDEX: first letter and three digits (H and W do not separate equal codes).</summary>
        static string Soundex(string s)
        {
            const string codes = "01230120022455012623010202";
            var sb = new StringBuilder();
            char prev = '\0';
            foreach (char ch in s.TrimStart().ToUpperInvariant())
            {
                if (ch < 'A' || ch > 'Z') { if (sb.Length == 0) continue; break; }
                char code = codes[ch - 'A'];
                if (sb.Length == 0) { sb.Append(ch); prev = code; continue; }
                if (ch == 'H' || ch == 'W') continue;
                if (code != '0' && code != prev) sb.Append(code);
                prev = code;
                if (sb.Length == 4) break;
            }
            return sb.Length == 0 ? "" : sb.ToString().PadRight(4, '0');
        }

        static readonly System.Collections.Concurrent.ConcurrentDictionary<string, System.Text.RegularExpressions.Regex> sLike =
            new System.Collections.Concurrent.ConcurrentDictionary<string, System.Text.RegularExpressions.Regex>();

        /// <summary>T-SQL LIKE (case-insensitive, with [abc] / [^abc] sets and an optional escape character).</summary>
        static object Like(string pattern, string value, string escape)
        {
            if (pattern == null || value == null) return null;
            var re = sLike.GetOrAdd(pattern + "\0" + escape, _ =>
            {
                var sb = new StringBuilder("^");
                for (int i = 0; i < pattern.Length; i++)
                {
                    char ch = pattern[i];
                    if (escape != null && escape.Length > 0 && ch == escape[0] && i + 1 < pattern.Length) { sb.Append(System.Text.RegularExpressions.Regex.Escape(pattern[++i].ToString())); continue; }
                    if (ch == '%') sb.Append(".*");
                    else if (ch == '_') sb.Append('.');
                    else if (ch == '[' && pattern.IndexOf(']', i + 1) > i + 1)
                    {
                        int end = pattern.IndexOf(']', i + 1);
                        string set = pattern.Substring(i + 1, end - i - 1);
                        bool neg = set.StartsWith("^");
                        if (neg) set = set.Substring(1);
                        sb.Append('[').Append(neg ? "^" : "").Append(set.Replace("\\", "\\\\").Replace("[", "\\[")).Append(']');
                        i = end;
                    }
                    else sb.Append(System.Text.RegularExpressions.Regex.Escape(ch.ToString()));
                }
                return new System.Text.RegularExpressions.Regex(sb.Append("$").ToString(),
                    System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Singleline | System.Text.RegularExpressions.RegexOptions.CultureInvariant);
            });
            return re.IsMatch(value.TrimEnd(' ')) || re.IsMatch(value) ? 1L : 0L;
        }

        static DateTime DateAdd(string part, long n, DateTime d)
        {
            switch (Part(part))
            {
                case "year": return d.AddYears((int)n);
                case "quarter": return d.AddMonths((int)n * 3);
                case "month": return d.AddMonths((int)n);
                case "week": return d.AddDays(n * 7);
                case "hour": return d.AddHours(n);
                case "minute": return d.AddMinutes(n);
                case "second": return d.AddSeconds(n);
                case "millisecond": return d.AddMilliseconds(n);
                default: return d.AddDays(n);
            }
        }

        static long DateDiff(string part, DateTime a, DateTime b)
        {
            switch (Part(part))
            {
                case "year": return b.Year - a.Year;
                case "quarter": return (b.Year - a.Year) * 4 + (b.Month - 1) / 3 - (a.Month - 1) / 3;
                case "month": return (b.Year - a.Year) * 12 + b.Month - a.Month;
                case "week": return ((long)(b.Date - a.Date).TotalDays + (int)a.DayOfWeek) / 7;
                case "hour": return b.Ticks / TimeSpan.TicksPerHour - a.Ticks / TimeSpan.TicksPerHour;
                case "minute": return b.Ticks / TimeSpan.TicksPerMinute - a.Ticks / TimeSpan.TicksPerMinute;
                case "second": return b.Ticks / TimeSpan.TicksPerSecond - a.Ticks / TimeSpan.TicksPerSecond;
                case "millisecond": return b.Ticks / TimeSpan.TicksPerMillisecond - a.Ticks / TimeSpan.TicksPerMillisecond;
                default: return (long)(b.Date - a.Date).TotalDays;
            }
        }

        static long DatePart(string part, DateTime d)
        {
            switch (Part(part))
            {
                case "year": return d.Year;
                case "quarter": return (d.Month - 1) / 3 + 1;
                case "month": return d.Month;
                case "dayofyear": return d.DayOfYear;
                case "week": return Inv.Calendar.GetWeekOfYear(d, CalendarWeekRule.FirstDay, DayOfWeek.Sunday);
                case "weekday": return (int)d.DayOfWeek + 1;
                case "hour": return d.Hour;
                case "minute": return d.Minute;
                case "second": return d.Second;
                case "millisecond": return d.Millisecond;
                default: return d.Day;
            }
        }

        static string Part(string p)
        {
            switch ((p ?? "").ToLowerInvariant())
            {
                case "yy": case "yyyy": case "year": return "year";
                case "qq": case "q": case "quarter": return "quarter";
                case "mm": case "m": case "month": return "month";
                case "dy": case "y": case "dayofyear": return "dayofyear";
                case "wk": case "ww": case "week": return "week";
                case "dw": case "w": case "weekday": return "weekday";
                case "hh": case "hour": return "hour";
                case "mi": case "n": case "minute": return "minute";
                case "ss": case "s": case "second": return "second";
                case "ms": case "millisecond": return "millisecond";
                // An unrecognised datepart name is treated as day; SQL Server rejects an invalid
                // datepart with an error.
                default: return "day";
            }
        }

        /// <summary>CAST / CONVERT: <paramref name="type"/> as written ("nvarchar(50)"), the source's type when known.</summary>
        public static object ConvertTo(string type, object v, int style, string sourceType)
        {
            if (v == null) return null;
            var t = SqlType.Parse(type);
            var src = SqlType.Parse(sourceType);
            if (t.IsString)
            {
                string s;
                if (v is string str && (src == null || !src.IsDate)) s = str;
                else if (src != null && src.IsDate) s = FormatDate(ToDateTime(v), style);
                else if (src != null && src.IsDecimal && !(v is string)) s = System.Convert.ToDecimal(v, Inv).ToString("F" + src.Scale, Inv);
                else if (src != null && (src.Name == "float" || src.Name == "real") && v is double dd) s = dd.ToString("G", Inv);
                else if (v is byte[] b) s = t.Name.StartsWith("n") ? Encoding.Unicode.GetString(b) : Encoding.Latin1.GetString(b);
                else s = ToText(v);
                int len = type.Contains('(') ? t.Length : 30;
                if (len > 0 && s.Length > len) s = s.Substring(0, len);
                return s;
            }
            if (t.IsDate)
            {
                var d = ToDateTime(v is string ds ? ParseStyled(ds, style) : v);
                if (t.Name == "date") d = d.Date;
                return d.ToString(DateFormat, Inv);
            }
            // The result is a rounded double, so digits beyond double precision are lost; SQL
            // Server returns an exact decimal with the declared precision and scale.
            if (t.IsDecimal) return Math.Round(System.Convert.ToDouble(ToNumber(v), Inv), t.Scale, MidpointRounding.AwayFromZero);
            return Coerce(v, t);
        }

        static object ParseStyled(string s, int style)
        {
            DateTime r;
            string[] f = style == 103 ? new[] { "dd/MM/yyyy", "dd/MM/yyyy HH:mm:ss" } : style == 104 ? new[] { "dd.MM.yyyy", "dd.MM.yyyy HH:mm:ss" }
                : style == 101 ? new[] { "MM/dd/yyyy" } : style == 105 ? new[] { "dd-MM-yyyy" } : new string[0];
            if (f.Length > 0 && DateTime.TryParseExact(s.Trim(), f, Inv, DateTimeStyles.None, out r)) return r;
            return s;
        }

        static string FormatDate(DateTime d, int style)
        {
            switch (style)
            {
                case 101: return d.ToString("MM/dd/yyyy", Inv);
                case 102: return d.ToString("yyyy.MM.dd", Inv);
                case 103: return d.ToString("dd/MM/yyyy", Inv);
                case 104: return d.ToString("dd.MM.yyyy", Inv);
                case 105: return d.ToString("dd-MM-yyyy", Inv);
                case 108: return d.ToString("HH:mm:ss", Inv);
                case 110: return d.ToString("MM-dd-yyyy", Inv);
                case 111: return d.ToString("yyyy/MM/dd", Inv);
                case 112: return d.ToString("yyyyMMdd", Inv);
                case 20: case 120: return d.ToString("yyyy-MM-dd HH:mm:ss", Inv);
                case 21: case 121: return d.ToString(DateFormat, Inv);
                case 23: return d.ToString("yyyy-MM-dd", Inv);
                case 126: case 127: return d.ToString("yyyy-MM-ddTHH:mm:ss.fff", Inv);
                default:
                    string h = d.ToString("h:mmtt", Inv);
                    return d.ToString("MMM", Inv) + " " + d.Day.ToString(Inv).PadLeft(2) + " " + d.Year + " " + h.PadLeft(7);
            }
        }
    }
}
