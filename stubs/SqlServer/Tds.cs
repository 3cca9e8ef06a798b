// TDS 7.4 protocol side of the SQL Server stand-in: packets, PRELOGIN, LOGIN7, SQL batch, RPC,
// transaction manager requests and the response tokens.
using System.Numerics;
using System.Net.Sockets;
using System.Text;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    /// <summary>An error sent to the client as an ERROR token (SqlException on the client).</summary>
    class TsqlError : Exception
    {
        public int Number, Class;
        public TsqlError(int number, string message, int cls = 16) : base(message) { Number = number; Class = cls; }
    }

    /// <summary>A SQL Server type: base name (lower case), length (-1 = max), precision, scale.</summary>
    class SqlType
    {
        public string Name; public int Length; public int Precision; public int Scale;
        public SqlType(string name, int length = 0, int precision = 0, int scale = 0) { Name = name; Length = length; Precision = precision; Scale = scale; }
        public static readonly SqlType Int = new SqlType("int"), BigInt = new SqlType("bigint"), NVarChar = new SqlType("nvarchar", 4000),
            DateTime = new SqlType("datetime"), Float = new SqlType("float"), VarBinary = new SqlType("varbinary", -1),
            Guid = new SqlType("uniqueidentifier"), Bit = new SqlType("bit"), Identity = new SqlType("numeric", 0, 38, 0);

        public bool IsString { get { return Name == "nvarchar" || Name == "varchar" || Name == "nchar" || Name == "char" || Name == "ntext" || Name == "text" || Name == "sysname" || Name == "xml"; } }
        public bool IsNumeric { get { return Name == "int" || Name == "bigint" || Name == "smallint" || Name == "tinyint" || Name == "bit" || IsDecimal || Name == "float" || Name == "real"; } }
        public bool IsInteger { get { return Name == "int" || Name == "bigint" || Name == "smallint" || Name == "tinyint" || Name == "bit"; } }
        public bool IsDecimal { get { return Name == "decimal" || Name == "numeric" || Name == "money" || Name == "smallmoney"; } }
        public bool IsDate { get { return Name == "datetime" || Name == "smalldatetime" || Name == "date" || Name == "datetime2" || Name == "datetimeoffset"; } }
        public bool IsBinary { get { return Name == "varbinary" || Name == "binary" || Name == "image" || Name == "timestamp" || Name == "rowversion"; } }

        /// <summary>Parses a declared type such as "nvarchar(50)", "decimal(18,2)", "varbinary_max", "INTEGER".</summary>
        public static SqlType Parse(string decl)
        {
            if (string.IsNullOrWhiteSpace(decl)) return null;
            string s = decl.Trim().ToLowerInvariant();
            int len = 0, prec = 0, scale = 0;
            if (s.EndsWith(" text") && s != "text") s = s.Substring(0, s.Length - 5).Trim();
            if (s.EndsWith("_max")) { s = s.Substring(0, s.Length - 4); len = -1; }
            int p = s.IndexOf('(');
            if (p > 0)
            {
                var args = s.Substring(p + 1).TrimEnd(')').Split(',');
                s = s.Substring(0, p).Trim();
                if (args[0].Trim() == "max") len = -1;
                else if (int.TryParse(args[0], out len)) { prec = len; if (args.Length > 1) int.TryParse(args[1], out scale); }
            }
            switch (s)
            {
                case "integer": return Int;
                case "decimal": case "numeric": return new SqlType(s, 0, prec == 0 ? 18 : prec, scale);
                case "money": return new SqlType("money", 0, 19, 4);
                case "smallmoney": return new SqlType("smallmoney", 0, 10, 4);
                case "text": case "real": case "blob":
                    if (decl.Trim() == decl.Trim().ToUpperInvariant() && s != "text") return s == "real" ? Float : VarBinary;
                    break;
            }
            if (s == "nvarchar" || s == "varchar" || s == "nchar" || s == "char" || s == "varbinary" || s == "binary")
                return new SqlType(s, len == 0 ? (s.EndsWith("char") ? 1 : 1) : len);
            return new SqlType(s, len, prec, scale);
        }

        public override string ToString()
        {
            if (IsDecimal) return Name + "(" + Precision + "," + Scale + ")";
            if (Length != 0 && (IsString || IsBinary)) return Name + "(" + (Length < 0 ? "max" : Length.ToString()) + ")";
            return Name;
        }
    }

    /// <summary>A column of a result set.</summary>
    class Column
    {
        public string Name; public SqlType Type;
    }

    /// <summary>Builds response token streams (little-endian).</summary>
    class TokenWriter
    {
        public MemoryStream Ms = new MemoryStream();
        public void B(int v) { Ms.WriteByte((byte)v); }
        public void U16(int v) { B(v); B(v >> 8); }
        public void I32(int v) { Ms.Write(BitConverter.GetBytes(v)); }
        public void I64(long v) { Ms.Write(BitConverter.GetBytes(v)); }
        public void Bytes(byte[] b) { Ms.Write(b); }
        public void BVarChar(string s) { s = s ?? ""; B(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        public void UsVarChar(string s) { s = s ?? ""; U16(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

        /// <summary>A token with a 2-byte length prefix written by <paramref name="body"/>.</summary>
        public void Token(int type, Action<TokenWriter> body)
        {
            var t = new TokenWriter();
            body(t);
            B(type); U16((int)t.Ms.Length); Bytes(t.Ms.ToArray());
        }

        public void EnvChange(int type, string newValue, string oldValue)
        {
            Token(0xE3, t => { t.B(type); t.BVarChar(newValue); t.BVarChar(oldValue); });
        }

        public void EnvChangeBytes(int type, byte[] newValue, byte[] oldValue)
        {
            Token(0xE3, t => { t.B(type); t.B(newValue.Length); t.Bytes(newValue); t.B(oldValue.Length); t.Bytes(oldValue); });
        }

        public void Message(bool error, int number, string text, int cls, string db = "")
        {
            // The state byte is always 1, the server name is a fixed string, the procedure name is
            // empty and the line number is always 1, whereas SQL Server reports the real state,
            // its own instance name, and the procedure and line that raised the message.
            Token(error ? 0xAA : 0xAB, t => { t.I32(number); t.B(1); t.B(cls); t.UsVarChar(text); t.BVarChar("COBRASQL"); t.BVarChar(""); t.I32(1); });
        }

        public const int DoneMore = 1, DoneError = 2, DoneCount = 0x10, DoneAttn = 0x20;
        public const int Done = 0xFD, DoneProc = 0xFE, DoneInProc = 0xFF;
        public void DoneToken(int token, int status, int curCmd, long count)
        {
            B(token); U16(status); U16(curCmd); I64(count);
        }

        /// <summary>COLMETADATA and ROW tokens, appended only when every value converted.</summary>
        public void ResultSet(List<Column> cols, List<object[]> rows)
        {
            var t = new TokenWriter();
            t.WriteResultSet(cols, rows);
            t.Ms.Position = 0;
            t.Ms.CopyTo(Ms);
        }

        void WriteResultSet(List<Column> cols, List<object[]> rows)
        {
            B(0x81); U16(cols.Count);
            foreach (var c in cols)
            {
                // User type 0 and flags 0x0009 mark every column nullable, whatever the source
                // column declares; SQL Server sends each column's real nullability and sets
                // further flags such as identity or computed.
                I32(0); U16(0x0009);
                WriteTypeInfo(c.Type);
                BVarChar(c.Name);
            }
            foreach (var row in rows)
            {
                B(0xD1);
                for (int i = 0; i < cols.Count; i++) WriteValue(cols[i].Type, row[i]);
            }
        }

        public void ReturnValue(int ordinal, string name, SqlType type, object value)
        {
            B(0xAC); U16(ordinal); BVarChar(name); B(1); I32(0); U16(0);
            WriteTypeInfo(type);
            WriteValue(type, value);
        }

        void WriteTypeInfo(SqlType t)
        {
            // Types are folded into fewer wire types than SQL Server uses: money and smallmoney go
            // out as decimal rather than MONEYN, binary, image and timestamp as varbinary, and
            // every character type, including varchar, char, text and xml, as nvarchar, so the
            // client sees those columns with the changed type.
            switch (Wire(t))
            {
                case 'i': B(0x26); B(IntSize(t)); break;
                case 'b': B(0x68); B(1); break;
                case 'd': B(0x6A); B(17); B(t.Precision == 0 ? 38 : t.Precision); B(t.Scale); break;
                case 'f': B(0x6D); B(t.Name == "real" ? 4 : 8); break;
                // date, smalldatetime, datetime2 and datetimeoffset values are all sent as 8-byte
                // datetime, so a date gains a time part, fractions are rounded to 1/300 second and
                // no offset is sent; SQL Server sends DATEN, DATETIME2N and DATETIMEOFFSETN with
                // their own precision.
                case 't': B(0x6F); B(8); break;
                case 'g': B(0x24); B(16); break;
                case 'x': B(0xA5); U16(t.Length < 0 || t.Length > 8000 ? 0xFFFF : Math.Max(t.Length, 1)); break;
                default: B(0xE7); U16(t.Length < 0 || t.Length > 4000 ? 0xFFFF : Math.Max(t.Length, 1) * 2); Bytes(Collation); break;
            }
        }

        static char Wire(SqlType t)
        {
            if (t.IsInteger && t.Name != "bit") return 'i';
            if (t.Name == "bit") return 'b';
            if (t.IsDecimal) return 'd';
            if (t.Name == "float" || t.Name == "real") return 'f';
            if (t.IsDate) return 't';
            if (t.Name == "uniqueidentifier") return 'g';
            if (t.IsBinary) return 'x';
            return 's';
        }

        static int IntSize(SqlType t) { return t.Name == "tinyint" ? 1 : t.Name == "smallint" ? 2 : t.Name == "bigint" ? 8 : 4; }

        void WriteValue(SqlType t, object v)
        {
            if (v is DBNull) v = null;
            char w = Wire(t);
            if (v == null)
            {
                if (w == 's' || w == 'x')
                {
                    if (IsPlp(t)) I64(-1); else U16(0xFFFF);
                }
                else B(0);
                return;
            }
            switch (w)
            {
                case 'i':
                    long l = Convert.ToInt64(v is string ? Funcs.ToNumber(v) : v);
                    int size = IntSize(t);
                    B(size);
                    for (int i = 0; i < size; i++) B((int)(l >> (8 * i)));
                    break;
                case 'b': B(1); B(Funcs.Truthy(v) ? 1 : 0); break;
                case 'd':
                    decimal d = Convert.ToDecimal(v is string ? Funcs.ToNumber(v) : v);
                    d = Math.Round(d, t.Scale, MidpointRounding.AwayFromZero);
                    BigInteger bi = new BigInteger(Math.Abs(d) * Pow10(t.Scale));
                    B(17); B(d < 0 ? 0 : 1);
                    var mag = bi.ToByteArray();
                    for (int i = 0; i < 16; i++) B(i < mag.Length ? mag[i] : 0);
                    break;
                case 'f':
                    double f = Convert.ToDouble(v is string ? Funcs.ToNumber(v) : v);
                    if (t.Name == "real") { B(4); Bytes(BitConverter.GetBytes((float)f)); }
                    else { B(8); Bytes(BitConverter.GetBytes(f)); }
                    break;
                case 't':
                    var dt = Funcs.ToDateTime(v);
                    B(8);
                    I32((dt.Date - new System.DateTime(1900, 1, 1)).Days);
                    I32((int)Math.Round(dt.TimeOfDay.TotalMilliseconds * 0.3));
                    break;
                case 'g': B(16); Bytes(Funcs.ToGuid(v).ToByteArray()); break;
                case 'x': Var(t, Funcs.ToBytes(v)); break;
                default: Var(t, Encoding.Unicode.GetBytes(Funcs.ToText(v))); break;
            }
        }

        static decimal Pow10(int n) { decimal r = 1; for (int i = 0; i < n; i++) r *= 10; return r; }
        static bool IsPlp(SqlType t) { return t.Length < 0 || t.Length > (t.IsBinary ? 8000 : 4000); }

        void Var(SqlType t, byte[] data)
        {
            if (!IsPlp(t)) { U16(data.Length); Bytes(data); return; }
            I64(data.Length);
            if (data.Length > 0) { I32(data.Length); Bytes(data); }
            I32(0);
        }
    }

    /// <summary>Reads request payloads.</summary>
    class PayloadReader
    {
        public byte[] D; public int P;
        public PayloadReader(byte[] d, int p = 0) { D = d; P = p; }
        public int B() { return D[P++]; }
        public int U16() { int v = D[P] | (D[P + 1] << 8); P += 2; return v; }
        public int I32() { int v = BitConverter.ToInt32(D, P); P += 4; return v; }
        public long I64() { long v = BitConverter.ToInt64(D, P); P += 8; return v; }
        public byte[] Bytes(int n) { var b = new byte[n]; Array.Copy(D, P, b, 0, n); P += n; return b; }
        public string Unicode(int chars) { string s = Encoding.Unicode.GetString(D, P, chars * 2); P += chars * 2; return s; }
        public string BVarChar() { return Unicode(B()); }
        public string UsVarChar() { return Unicode(U16()); }
    }

    /// <summary>One client connection.</summary>
    partial class Session
    {
        readonly TcpClient mClient;
        readonly NetworkStream mStream;
        int mPacketSize = 4096;
        byte mPacketId;
        public string Login, LoginDatabase, Database = "master";
        public long TranId;
        public bool InTran { get { return TranId != 0; } }
        static long sNextTran = 0x1000;
        readonly Dictionary<string, SqliteConnection> mConns = new Dictionary<string, SqliteConnection>(StringComparer.OrdinalIgnoreCase);
        readonly HashSet<string> mTranConns = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        public TokenWriter Out;

        public Session(TcpClient client) { mClient = client; mStream = client.GetStream(); }

        public void Run()
        {
            lock (Server.Lock) Server.Sessions.Add(this);
            try
            {
                while (true)
                {
                    int type, status;
                    byte[] msg = ReadMessage(out type, out status);
                    if (msg == null) break;
                    lock (this) Handle(type, status, msg);
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            catch (Exception ex) { Console.Error.WriteLine("session error: " + ex); }
            finally
            {
                lock (Server.Lock) Server.Sessions.Remove(this);
                lock (this)
                {
                    foreach (var c in mConns.Values) c.Dispose();
                    mConns.Clear();
                }
                mClient.Close();
            }
        }

        byte[] ReadMessage(out int type, out int status)
        {
            var ms = new MemoryStream();
            type = 0; status = 0;
            var h = new byte[8];
            bool first = true;
            while (true)
            {
                if (!ReadFull(h, 8)) return null;
                int len = (h[2] << 8) | h[3];
                var body = new byte[len - 8];
                if (!ReadFull(body, body.Length)) return null;
                if (first) { type = h[0]; status = h[1]; first = false; }
                ms.Write(body);
                if ((h[1] & 1) != 0) return ms.ToArray();
            }
        }

        bool ReadFull(byte[] b, int n)
        {
            int got = 0;
            while (got < n)
            {
                int r = mStream.Read(b, got, n - got);
                if (r <= 0) return false;
                got += r;
            }
            return true;
        }

        void Send(int type, byte[] payload)
        {
            int max = mPacketSize - 8, pos = 0;
            do
            {
                int n = Math.Min(max, payload.Length - pos);
                var p = new byte[n + 8];
                p[0] = (byte)type; p[1] = (byte)(pos + n >= payload.Length ? 1 : 0);
                // Bytes 4 and 5 put the same SPID into the header of every session's packets,
                // where SQL Server sends each connection's own session id.
                p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8); p[4] = 0; p[5] = 0x33; p[6] = ++mPacketId; p[7] = 0;
                Array.Copy(payload, pos, p, 8, n);
                mStream.Write(p, 0, p.Length);
                pos += n;
            } while (pos < payload.Length);
        }

        void Handle(int type, int status, byte[] msg)
        {
            Out = new TokenWriter();
            if ((status & 0x18) != 0 && Login != null) ResetConnection((status & 0x08) != 0);
            switch (type)
            {
                case 0x12: PreLogin(); return;
                case 0x10: Login7(msg); break;
                case 0x01: Request(() => RunBatch(SkipHeaders(msg, out int p) == 0 ? "" : Encoding.Unicode.GetString(msg, p, msg.Length - p), null, false), false); break;
                case 0x03: Request(() => Rpc(msg), true); break;
                case 0x0E: TransactionManager(msg); break;
                case 0x06: Out.DoneToken(TokenWriter.Done, TokenWriter.DoneAttn, 0, 0); break;
                default: Console.Error.WriteLine("unsupported packet type " + type); return;
            }
            Send(4, Out.Ms.ToArray());
        }

        void PreLogin()
        {
            // VERSION, ENCRYPTION (2 = not supported), INSTOPT, THREADID, MARS, terminator
            var opts = new List<(int, byte[])> { (0, new byte[] { 13, 0, 0x10, 0x00, 0, 0 }), (1, new byte[] { 2 }), (2, new byte[] { 0 }), (3, new byte[0]), (4, new byte[] { 0 }) };
            var t = new TokenWriter();
            int off = opts.Count * 5 + 1;
            foreach (var o in opts) { t.B(o.Item1); t.B(off >> 8); t.B(off); t.B(o.Item2.Length >> 8); t.B(o.Item2.Length); off += o.Item2.Length; }
            t.B(0xFF);
            foreach (var o in opts) t.Bytes(o.Item2);
            Send(4, t.Ms.ToArray());
        }

        void Login7(byte[] m)
        {
            var r = new PayloadReader(m);
            int packetSize = BitConverter.ToInt32(m, 8);
            Func<int, string> field = pos =>
            {
                int off = m[pos] | (m[pos + 1] << 8), len = m[pos + 2] | (m[pos + 3] << 8);
                return Encoding.Unicode.GetString(m, off, len * 2);
            };
            string user = field(40);
            int poff = m[44] | (m[45] << 8), plen = m[46] | (m[47] << 8);
            var pw = new byte[plen * 2];
            for (int i = 0; i < pw.Length; i++)
            {
                int b = m[poff + i] ^ 0xA5;
                pw[i] = (byte)(((b << 4) & 0xF0) | (b >> 4));
            }
            string password = Encoding.Unicode.GetString(pw);
            string db = field(68);
            if (user.Length == 0 || !Server.CheckLogin(user, password))
            {
                Out.Message(true, 18456, "Login failed for user '" + user + "'.", 14);
                Out.DoneToken(TokenWriter.Done, TokenWriter.DoneError, 0, 0);
                return;
            }
            string cat = string.IsNullOrEmpty(db) ? "master" : Server.FindCatalog(db);
            if (cat == null)
            {
                Out.Message(true, 4060, "Cannot open database \"" + db + "\" requested by the login. The login failed.", 11);
                Out.Message(true, 18456, "Login failed for user '" + user + "'.", 14);
                Out.DoneToken(TokenWriter.Done, TokenWriter.DoneError, 0, 0);
                return;
            }
            Login = user; LoginDatabase = Database = cat;
            if (packetSize >= 512 && packetSize <= 32767) mPacketSize = packetSize;
            Out.EnvChange(1, cat, "master");
            Out.Message(false, 5701, "Changed database context to '" + cat + "'.", 0);
            Out.EnvChangeBytes(7, TokenWriter.Collation, new byte[0]);
            // The language is always reported as us_english, whatever the login packet asks for,
            // and LOGIN7 fields other than user, password, database and packet size are not read;
            // SQL Server applies the requested language when it is valid.
            Out.EnvChange(2, "us_english", "");
            Out.EnvChange(4, mPacketSize.ToString(), "4096");
            Out.Token(0xAD, t =>
            {
                t.B(1); t.B(0x74); t.B(0); t.B(0); t.B(4);
                t.BVarChar("Microsoft SQL Server"); t.B(13); t.B(0); t.B(0x10); t.B(0);
            });
            Out.DoneToken(TokenWriter.Done, 0, 0, 0);
        }

        static int SkipHeaders(byte[] m, out int p)
        {
            p = 0;
            if (m.Length >= 4)
            {
                int total = BitConverter.ToInt32(m, 0);
                if (total >= 4 && total <= m.Length) p = total;
            }
            return m.Length - p;
        }

        void ResetConnection(bool rollback)
        {
            // Only a pending transaction, NOCOUNT and the current database are restored here; the
            // reset SQL Server performs also drops temporary tables, restores SET options and
            // language, and closes open cursors.
            if (rollback && InTran) Rollback();
            NoCount = false;
            if (!Database.Equals(LoginDatabase, StringComparison.OrdinalIgnoreCase) && Server.FindCatalog(LoginDatabase) != null)
                Database = LoginDatabase;
        }

        /// <summary>Runs a request; an error becomes an ERROR token and the final DONE carries the error flag.</summary>
        void Request(Action run, bool rpc)
        {
            int status = 0;
            try { run(); }
            catch (TsqlError e)
            {
                Out.Message(true, e.Number, e.Message, e.Class);
                status = TokenWriter.DoneError;
            }
            catch (SqliteException e)
            {
                var te = Engine.MapError(e);
                Out.Message(true, te.Number, te.Message, te.Class);
                status = TokenWriter.DoneError;
            }
            catch (Exception e) when (!(e is IOException))
            {
                Console.Error.WriteLine("request error: " + e);
                Out.Message(true, 50000, e.Message, 16);
                status = TokenWriter.DoneError;
            }
            Out.DoneToken(rpc ? TokenWriter.DoneProc : TokenWriter.Done, status, 0, 0);
        }

        void Rpc(byte[] m)
        {
            var r = new PayloadReader(m);
            SkipHeaders(m, out r.P);
            int nameLen = r.U16();
            string proc = null; int procId = 0;
            if (nameLen == 0xFFFF) procId = r.U16(); else proc = r.Unicode(nameLen);
            r.U16(); // option flags
            var pars = new List<(string Name, SqlType Type, object Value, bool Output)>();
            while (r.P < r.D.Length)
            {
                int b = r.D[r.P];
                // The loop stops at the batch separator byte, so only the first RPC of a batched
                // request runs and the rest of the payload is dropped; SQL Server runs each RPC in
                // turn.
                if (b == 0x80 || b == 0xFF) break;
                string name = r.BVarChar();
                int flags = r.B();
                var ti = TypeInfo.Read(r);
                object v = ti.ReadValue(r);
                pars.Add((name, ti.SqlType, v, (flags & 1) != 0));
            }
            if (procId == 10 || (proc != null && proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase)))
            {
                var vars = new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase);
                // Parameters start at index 2 because index 0 holds the statement and index 1 the
                // parameter declarations; the declarations are not parsed, so each variable takes
                // its type from the TYPE_INFO the client sent, where SQL Server checks values
                // against the declared types.
                for (int i = 2; i < pars.Count; i++) vars[pars[i].Name] = new Var { Value = pars[i].Value, Type = pars[i].Type };
                RunBatch(pars.Count > 0 ? Funcs.ToText(pars[0].Value) : "", vars, true);
                for (int i = 2; i < pars.Count; i++)
                    if (pars[i].Output) Out.ReturnValue(i, pars[i].Name, pars[i].Type, vars[pars[i].Name].Value);
                return;
            }
            // Procedure ids other than 10 are refused with error 2812; SQL Server also accepts its
            // other built-in ids, such as those of sp_prepare, sp_execute and the cursor
            // procedures.
            if (proc == null) throw new TsqlError(2812, "Could not find stored procedure with id " + procId + ".");
            // EXEC of a named procedure: build an EXEC statement with the parameters bound as variables.
            var pv = new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase);
            pv["@__ret"] = new Var { Value = 0L, Type = SqlType.Int };
            var sb = new StringBuilder("EXEC @__ret = " + proc);
            for (int i = 0; i < pars.Count; i++)
            {
                string vn = "@__p" + i;
                pv[vn] = new Var { Value = pars[i].Value, Type = pars[i].Type };
                sb.Append(i == 0 ? " " : ", ");
                if (pars[i].Name.Length > 0) sb.Append(pars[i].Name + " = ");
                sb.Append(vn + (pars[i].Output ? " OUTPUT" : ""));
            }
            RunBatch(sb.ToString(), pv, true);
            Out.B(0x79); Out.I32(Convert.ToInt32(pv["@__ret"].Value));
            for (int i = 0; i < pars.Count; i++)
                if (pars[i].Output)
                {
                    Out.ReturnValue(i, pars[i].Name, pars[i].Type, pv["@__p" + i].Value);
                }
        }

        void TransactionManager(byte[] m)
        {
            var r = new PayloadReader(m);
            SkipHeaders(m, out r.P);
            int req = r.U16();
            try
            {
                // Request 9 (save a transaction point) is accepted and does nothing, and the
                // isolation level, transaction name and chaining flag that follow the request type
                // are never read, while SQL Server creates the savepoint and acts on those fields.
                if (req == 5) BeginTran();
                else if (req == 7) Commit();
                else if (req == 8) Rollback();
                else if (req == 9) { }
                else throw new TsqlError(8525, "Distributed transactions are not supported.");
                Out.DoneToken(TokenWriter.Done, 0, 0, 0);
            }
            catch (Exception e)
            {
                var te = e as TsqlError ?? (e is SqliteException se ? Engine.MapError(se) : new TsqlError(50000, e.Message));
                Out.Message(true, te.Number, te.Message, te.Class);
                Out.DoneToken(TokenWriter.Done, TokenWriter.DoneError, 0, 0);
            }
        }

        public void BeginTran()
        {
            // A BEGIN while a transaction is open is ignored and sends no ENVCHANGE, so there is
            // no nesting count and the first COMMIT ends everything; SQL Server counts nested
            // BEGINs in @@TRANCOUNT and needs a matching COMMIT for each.
            if (InTran) return;
            TranId = Interlocked.Increment(ref sNextTran);
            Out.EnvChangeBytes(8, BitConverter.GetBytes(TranId), new byte[0]);
        }

        public void Commit()
        {
            if (!InTran) return;
            try
            {
                // Each catalog touched in the transaction is a separate SQLite file committed one
                // after another, so a failure partway leaves earlier catalogs committed and later
                // ones not; SQL Server commits a transaction spanning databases as one unit.
                foreach (var db in mTranConns.ToList())
                    if (mConns.TryGetValue(db, out var c)) Exec(c, "COMMIT");
            }
            finally { EndTran(9); }
        }

        public void Rollback()
        {
            if (!InTran) return;
            try
            {
                foreach (var db in mTranConns.ToList())
                    if (mConns.TryGetValue(db, out var c)) Exec(c, "ROLLBACK");
            }
            finally { EndTran(10); }
        }

        void EndTran(int env)
        {
            if (Out != null) Out.EnvChangeBytes(env, new byte[0], BitConverter.GetBytes(TranId));
            TranId = 0;
            mTranConns.Clear();
        }

        static void Exec(SqliteConnection c, string sql)
        {
            using (var cmd = c.CreateCommand()) { cmd.CommandText = sql; cmd.ExecuteNonQuery(); }
        }

        /// <summary>The SQLite connection of a catalog for this session (in the session's transaction if one is open).</summary>
        public SqliteConnection Conn(string db = null)
        {
            db = db ?? Database;
            SqliteConnection c;
            if (!mConns.TryGetValue(db, out c))
            {
                if (Server.FindCatalog(db) == null) throw new TsqlError(911, "Database '" + db + "' does not exist. Make sure that the name is entered correctly.");
                c = Server.Open(Server.CatalogFile(Server.FindCatalog(db)));
                Funcs.Register(c, this);
                mConns[db] = c;
            }
            if (InTran && mTranConns.Add(db)) Exec(c, "BEGIN");
            return c;
        }

        public void CloseCatalog(string db)
        {
            lock (this)
            {
                SqliteConnection c;
                if (mConns.TryGetValue(db, out c))
                {
                    if (mTranConns.Remove(db)) try { Exec(c, "ROLLBACK"); } catch (SqliteException) { }
                    c.Dispose();
                    mConns.Remove(db);
                }
            }
        }
    }

    /// <summary>TYPE_INFO of an RPC parameter and its value reader.</summary>
    class TypeInfo
    {
        public int Type, MaxLen, Prec, Scale; public bool Plp; public SqlType SqlType;

        public static TypeInfo Read(PayloadReader r)
        {
            var t = new TypeInfo { Type = r.B() };
            switch (t.Type)
            {
                case 0x30: t.SqlType = new SqlType("tinyint"); t.MaxLen = 1; break;
                case 0x32: t.SqlType = SqlType.Bit; t.MaxLen = 1; break;
                case 0x34: t.SqlType = new SqlType("smallint"); t.MaxLen = 2; break;
                case 0x38: t.SqlType = SqlType.Int; t.MaxLen = 4; break;
                case 0x7F: t.SqlType = SqlType.BigInt; t.MaxLen = 8; break;
                case 0x3B: t.SqlType = new SqlType("real"); t.MaxLen = 4; break;
                case 0x3E: t.SqlType = SqlType.Float; t.MaxLen = 8; break;
                case 0x3D: t.SqlType = SqlType.DateTime; t.MaxLen = 8; break;
                case 0x3A: t.SqlType = SqlType.DateTime; t.MaxLen = 4; break;
                case 0x3C: t.SqlType = new SqlType("money", 0, 19, 4); t.MaxLen = 8; break;
                case 0x7A: t.SqlType = new SqlType("money", 0, 10, 4); t.MaxLen = 4; break;
                case 0x26: t.MaxLen = r.B(); t.SqlType = t.MaxLen == 1 ? new SqlType("tinyint") : t.MaxLen == 2 ? new SqlType("smallint") : t.MaxLen == 8 ? SqlType.BigInt : SqlType.Int; break;
                case 0x68: t.MaxLen = r.B(); t.SqlType = SqlType.Bit; break;
                case 0x6D: t.MaxLen = r.B(); t.SqlType = t.MaxLen == 4 ? new SqlType("real") : SqlType.Float; break;
                case 0x6E: t.MaxLen = r.B(); t.SqlType = new SqlType("money", 0, 19, 4); break;
                case 0x6F: t.MaxLen = r.B(); t.SqlType = SqlType.DateTime; break;
                case 0x24: t.MaxLen = r.B(); t.SqlType = SqlType.Guid; break;
                case 0x37: case 0x3F: case 0x6A: case 0x6C:
                    t.MaxLen = r.B(); t.Prec = r.B(); t.Scale = r.B(); t.SqlType = new SqlType("decimal", 0, t.Prec, t.Scale); break;
                case 0x28: t.SqlType = new SqlType("date"); break;
                case 0x29: t.Scale = r.B(); t.SqlType = new SqlType("time"); break;
                case 0x2A: t.Scale = r.B(); t.SqlType = new SqlType("datetime2"); break;
                case 0x2B: t.Scale = r.B(); t.SqlType = new SqlType("datetimeoffset"); break;
                case 0xA5: case 0xAD:
                    t.MaxLen = r.U16(); t.Plp = t.MaxLen == 0xFFFF; t.SqlType = new SqlType(t.Type == 0xA5 ? "varbinary" : "binary", t.Plp ? -1 : t.MaxLen); break;
                case 0xA7: case 0xAF: case 0xE7: case 0xEF:
                    // The five collation bytes are skipped, so varchar and text values are later
                    // decoded as Latin-1 whatever code page the collation names; SQL Server
                    // converts them using that collation's code page.
                    t.MaxLen = r.U16(); r.Bytes(5); t.Plp = t.MaxLen == 0xFFFF;
                    bool uni = t.Type == 0xE7 || t.Type == 0xEF;
                    t.SqlType = new SqlType(uni ? "nvarchar" : "varchar", t.Plp ? -1 : (uni ? t.MaxLen / 2 : t.MaxLen)); break;
                case 0x22: t.MaxLen = r.I32(); t.SqlType = new SqlType("image", -1); break;
                case 0x23: case 0x63: t.MaxLen = r.I32(); r.Bytes(5); t.SqlType = new SqlType(t.Type == 0x63 ? "ntext" : "text", -1); break;
                case 0xF1: if (r.B() != 0) { r.BVarChar(); r.BVarChar(); r.UsVarChar(); } t.Plp = true; t.SqlType = new SqlType("xml", -1); break;
                case 0x62: t.MaxLen = r.I32(); t.SqlType = null; break;
                // Types missing from this switch, table-valued parameters and CLR user-defined
                // types among them, end in error 8009; SQL Server accepts them.
                default: throw new TsqlError(8009, "The incoming tabular data stream (TDS) remote procedure call (RPC) protocol stream is incorrect: unsupported type 0x" + t.Type.ToString("X2") + ".");
            }
            return t;
        }

        public object ReadValue(PayloadReader r)
        {
            byte[] data;
            if (Plp)
            {
                long total = r.I64();
                if (total == -1) return null;
                var ms = new MemoryStream();
                int n;
                while ((n = r.I32()) != 0) ms.Write(r.Bytes(n));
                data = ms.ToArray();
            }
            else
            {
                int len;
                switch (Type)
                {
                    case 0x30: case 0x32: case 0x34: case 0x38: case 0x7F: case 0x3B: case 0x3E: case 0x3D: case 0x3A: case 0x3C: case 0x7A:
                        len = MaxLen; break;
                    case 0xA5: case 0xAD: case 0xA7: case 0xAF: case 0xE7: case 0xEF:
                        len = r.U16(); if (len == 0xFFFF) return null; break;
                    case 0x22: case 0x23: case 0x63: case 0x62:
                        len = r.I32(); if (len == -1 || (Type == 0x62 && len == 0)) return null; break;
                    default: len = r.B(); if (len == 0) return null; break;
                }
                data = r.Bytes(len);
            }
            if (Type == 0x62) return Variant(data);
            return Decode(Type, data, Scale, SqlType);
        }

        object Variant(byte[] d)
        {
            int baseType = d[0], props = d[1];
            var sub = new PayloadReader(d, 2);
            var ti = new TypeInfo { Type = baseType };
            switch (baseType)
            {
                case 0x6A: case 0x6C: ti.Prec = sub.B(); ti.Scale = sub.B(); ti.SqlType = new SqlType("decimal", 0, ti.Prec, ti.Scale); break;
                case 0xA7: case 0xAF: case 0xE7: case 0xEF: sub.Bytes(7); ti.SqlType = SqlType.NVarChar; break;
                case 0xA5: case 0xAD: sub.Bytes(2); ti.SqlType = SqlType.VarBinary; break;
                case 0x29: case 0x2A: case 0x2B: ti.Scale = sub.B(); ti.SqlType = SqlType.DateTime; break;
                default: sub.Bytes(props); break;
            }
            var value = sub.Bytes(d.Length - sub.P);
            SqlType = SqlType ?? ti.SqlType;
            var v = Decode(baseType, value, ti.Scale, ti.SqlType);
            if (SqlType == null) SqlType = Funcs.TypeOfValue(v);
            return v;
        }

        static object Decode(int type, byte[] d, int scale, SqlType st)
        {
            switch (type)
            {
                case 0x30: case 0x32: case 0x34: case 0x38: case 0x7F: case 0x26: case 0x68:
                    long l = 0;
                    for (int i = d.Length - 1; i >= 0; i--) l = (l << 8) | d[i];
                    if (d.Length == 2) l = (short)l; else if (d.Length == 4) l = (int)l;
                    if (type == 0x32 || type == 0x68) return l != 0;
                    return l;
                case 0x3B: case 0x3E: case 0x6D:
                    return d.Length == 4 ? (double)BitConverter.ToSingle(d, 0) : BitConverter.ToDouble(d, 0);
                case 0x3C: case 0x7A: case 0x6E:
                    long money = d.Length == 4 ? BitConverter.ToInt32(d, 0) : ((long)BitConverter.ToInt32(d, 0) << 32) | BitConverter.ToUInt32(d, 4);
                    return money / 10000m;
                case 0x3D: case 0x3A: case 0x6F:
                    if (d.Length == 4) return new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(d, 0)).AddMinutes(BitConverter.ToUInt16(d, 2));
                    return new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(d, 0)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(d, 4) / 0.3));
                case 0x24: return new Guid(d);
                case 0x37: case 0x3F: case 0x6A: case 0x6C:
                    var mag = new BigInteger(d.Skip(1).Concat(new byte[] { 0 }).ToArray());
                    decimal dv = (decimal)mag;
                    for (int i = 0; i < scale; i++) dv /= 10;
                    return d[0] == 0 ? -dv : dv;
                case 0x28: return new DateTime(1, 1, 1).AddDays(d[0] | (d[1] << 8) | (d[2] << 16));
                case 0x29: case 0x2A: case 0x2B:
                    int tl = type == 0x29 ? d.Length : type == 0x2A ? d.Length - 3 : d.Length - 5;
                    long ticks = 0;
                    for (int i = tl - 1; i >= 0; i--) ticks = (ticks << 8) | d[i];
                    for (int i = scale; i < 7; i++) ticks *= 10;
                    if (type == 0x29) return new TimeSpan(ticks).ToString();
                    int days = d[tl] | (d[tl + 1] << 8) | (d[tl + 2] << 16);
                    return new DateTime(1, 1, 1).AddDays(days).AddTicks(ticks);
                case 0xE7: case 0xEF: case 0x63: case 0xF1: return Encoding.Unicode.GetString(d);
                case 0xA7: case 0xAF: case 0x23: return Encoding.Latin1.GetString(d);
                default: return d;
            }
        }
    }
}
