// Translator of the SQL Server stand-in: emits a T-SQL fragment as SQLite SQL token by token,
// with rewrites for names, functions, TOP, '+', CAST/CONVERT, variables and the system views.
using System.Text;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn
{
    class Tr : TSqlFragmentVisitor
    {
        readonly Engine E;
        IList<TSqlParserToken> T;
        readonly Dictionary<(int, int), Func<string>> mMap = new Dictionary<(int, int), Func<string>>();
        readonly Dictionary<int, List<int>> mByStart = new Dictionary<int, List<int>>();
        readonly HashSet<(int, int)> mActive = new HashSet<(int, int)>();
        readonly Dictionary<string, Dictionary<string, string>> mColumnTypes = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
        public readonly Dictionary<string, object> Params = new Dictionary<string, object>();
        public readonly Dictionary<string, (string Schema, string Table)> Aliases = new Dictionary<string, (string, string)>(StringComparer.OrdinalIgnoreCase);
        int mSkipTo = -1;

        // SQLite keywords that T-SQL allows as plain (unbracketed) column or table names
        static readonly HashSet<string> SqliteKeywords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "action", "key", "plan", "query", "temp", "temporary", "abort", "fail", "indexed", "instead", "notnull", "no", "do", "nothing",
            "raise", "release", "savepoint", "vacuum", "pragma", "reindex", "analyze", "attach", "detach", "explain", "glob", "regexp", "match",
            "conflict", "deferred", "immediate", "exclusive", "initially", "deferrable", "autoincrement", "after", "before", "each", "virtual",
            "without", "recursive", "returning", "generated", "always", "materialized", "limit"
        };

        public Tr(Engine e) { E = e; }

        public static string Q(string name) { return "\"" + name.Replace("\"", "\"\"") + "\""; }

        public static string Unquote(string s)
        {
            s = s.Trim();
            if (s.StartsWith("[") && s.EndsWith("]")) return s.Substring(1, s.Length - 2).Replace("]]", "]");
            if (s.StartsWith("\"") && s.EndsWith("\"") && s.Length >= 2) return s.Substring(1, s.Length - 2).Replace("\"\"", "\"");
            return s;
        }

        public static string RawText(TSqlFragment f)
        {
            var sb = new StringBuilder();
            for (int i = f.FirstTokenIndex; i <= f.LastTokenIndex; i++) sb.Append(f.ScriptTokenStream[i].Text);
            return sb.ToString();
        }

        /// <summary>The SQLite text of a fragment.</summary>
        public string Sql(TSqlFragment f)
        {
            T = f.ScriptTokenStream;
            f.Accept(this);
            return Emit(f);
        }

        public string Emit(TSqlFragment f) { return f == null ? "" : Emit(f.FirstTokenIndex, f.LastTokenIndex); }

        string Emit(int from, int to)
        {
            var sb = new StringBuilder();
            for (int i = from; i <= to; i++)
            {
                if (i <= mSkipTo) continue;
                List<int> ends;
                if (mByStart.TryGetValue(i, out ends))
                {
                    int best = -1;
                    foreach (int e in ends) if (e <= to && e > best && !mActive.Contains((i, e))) best = e;
                    if (best >= 0)
                    {
                        mActive.Add((i, best));
                        sb.Append(' ').Append(mMap[(i, best)]()).Append(' ');
                        mActive.Remove((i, best));
                        i = best;
                        continue;
                    }
                }
                sb.Append(Tok(i, to));
            }
            return sb.ToString();
        }

        int NextSig(int i, int to)
        {
            for (int j = i + 1; j <= to; j++)
            {
                var tt = T[j].TokenType;
                if (tt != TSqlTokenType.WhiteSpace && tt != TSqlTokenType.SingleLineComment && tt != TSqlTokenType.MultilineComment) return j;
            }
            return -1;
        }

        string Tok(int i, int to)
        {
            var t = T[i];
            switch (t.TokenType)
            {
                case TSqlTokenType.WhiteSpace: case TSqlTokenType.SingleLineComment: case TSqlTokenType.MultilineComment: return " ";
                case TSqlTokenType.QuotedIdentifier: return Q(Unquote(t.Text));
                case TSqlTokenType.Identifier: return SqliteKeywords.Contains(t.Text) ? Q(t.Text) : t.Text;
                case TSqlTokenType.UnicodeStringLiteral: return t.Text.Substring(1);
                case TSqlTokenType.Variable: return Param(t.Text);
                case TSqlTokenType.HexLiteral:
                    string hex = t.Text.Substring(2);
                    return "x'" + (hex.Length % 2 == 1 ? "0" : "") + hex + "'";
                case TSqlTokenType.Insert:
                    { int n = NextSig(i, to); return n >= 0 && T[n].TokenType != TSqlTokenType.Into ? "INSERT INTO" : "INSERT"; }
                case TSqlTokenType.Delete:
                    { int n = NextSig(i, to); return n >= 0 && T[n].TokenType != TSqlTokenType.From ? "DELETE FROM" : "DELETE"; }
                // COLLATE and the collation name after it are dropped, so the comparison uses
                // SQLite's default collation rather than the one named, unlike SQL Server, which
                // applies the named collation.
                case TSqlTokenType.Collate: mSkipTo = NextSig(i, to); return " ";
                case TSqlTokenType.Semicolon: return " ";
                default: return t.Text;
            }
        }

        public string Param(string name)
        {
            string key = "@" + new string(name.Substring(1).Select(ch => char.IsLetterOrDigit(ch) || ch == '_' ? ch : '_').ToArray()).ToLowerInvariant();
            if (!Params.ContainsKey(key)) Params[key] = Funcs.ToSqlite(E.GetVar(name).Value);
            return key;
        }

        public string AddParam(object value)
        {
            string key = "@__x" + Params.Count;
            Params[key] = Funcs.ToSqlite(value);
            return key;
        }

        void Register(TSqlFragment f, Func<string> rw)
        {
            if (f.FirstTokenIndex < 0) return;
            var key = (f.FirstTokenIndex, f.LastTokenIndex);
            if (mMap.ContainsKey(key)) return;
            mMap[key] = rw;
            List<int> ends;
            if (!mByStart.TryGetValue(key.Item1, out ends)) mByStart[key.Item1] = ends = new List<int>();
            ends.Add(key.Item2);
        }

        string Args(IEnumerable<ScalarExpression> args) { return string.Join(", ", args.Select(Emit)); }

        // ---------------------------------------------------------------- rewrites

        public override void Visit(NamedTableReference n)
        {
            var so = n.SchemaObject;
            string b = so.BaseIdentifier.Value, alias = n.Alias?.Value;
            string v = Virtual.Create(E, this, so);
            if (v != null)
            {
                Aliases[alias ?? b] = ("temp", v);
                Register(n, () => "temp." + Q(v) + " AS " + Q(alias ?? b));
                return;
            }
            string schema = OtherDb(so.DatabaseIdentifier?.Value);
            Aliases[alias ?? b] = (schema != null ? Unquote(schema) : b.StartsWith("#") || b.Equals("inserted", StringComparison.OrdinalIgnoreCase) || b.Equals("deleted", StringComparison.OrdinalIgnoreCase) ? "temp" : "main", b);
            Register(n, () => (schema != null ? schema + "." : "") + Q(b) + (alias != null ? " AS " + Q(alias) : ""));
        }

        public override void Visit(SchemaObjectName n)
        {
            Register(n, () =>
            {
                string schema = OtherDb(n.DatabaseIdentifier?.Value);
                return (schema != null ? schema + "." : "") + Q(n.BaseIdentifier.Value);
            });
        }

        /// <summary>A three-part name of another catalog: that catalog attached to the connection.</summary>
        string OtherDb(string db)
        {
            if (db == null || db.Equals(E.S.Database, StringComparison.OrdinalIgnoreCase)) return null;
            string cat = Server.FindCatalog(db);
            if (cat == null) throw new TsqlError(911, "Database '" + db + "' does not exist. Make sure that the name is entered correctly.");
            string alias = "db_" + cat.ToLowerInvariant();
            var c = E.S.Conn();
            using (var cmd = c.CreateCommand())
            {
                cmd.CommandText = "SELECT count(*) FROM pragma_database_list WHERE name = @n";
                cmd.Parameters.AddWithValue("@n", alias);
                if ((long)cmd.ExecuteScalar() == 0)
                {
                    cmd.CommandText = "ATTACH DATABASE @f AS " + Q(alias);
                    cmd.Parameters.AddWithValue("@f", Server.CatalogFile(cat));
                    cmd.ExecuteNonQuery();
                }
            }
            return Q(alias);
        }

        public override void Visit(ColumnReferenceExpression n)
        {
            var ids = n.MultiPartIdentifier?.Identifiers;
            if (ids != null && ids.Count > 2) Register(n, () => Q(ids[ids.Count - 2].Value) + "." + Q(ids[ids.Count - 1].Value));
        }

        public override void Visit(GlobalVariableExpression n)
        {
            // Every @@ name throws error 137 here, unlike SQL Server, where built-in globals such
            // as @@ROWCOUNT or @@IDENTITY return values.
            Register(n, () => { throw new TsqlError(137, "Must declare the scalar variable \"" + n.Name + "\".", 15); });
        }

        public override void Visit(ParameterlessCall n)
        {
            Register(n, () => n.ParameterlessCallType == ParameterlessCallType.CurrentTimestamp ? "tsql_getdate()" : "tsql_user()");
        }

        public override void Visit(FunctionCall n)
        {
            if (n.CallTarget != null) return;
            string name = n.FunctionName.Value.ToUpperInvariant();
            var p = n.Parameters;
            Func<string> rw = null;
            Func<string, Func<string>> rename = nn => () => nn + "(" + Args(p) + ")";
            switch (name)
            {
                case "GETDATE": case "SYSDATETIME": rw = () => "tsql_getdate()"; break;
                case "ISNULL": rw = rename("ifnull"); break;
                case "NEWID": rw = () => "tsql_newid()"; break;
                case "SCOPE_IDENTITY": rw = () => E.ScopeIdentity == null ? "NULL" : E.ScopeIdentity.Value.ToString(); break;
                case "LEN": rw = rename("tsql_len"); break;
                case "DATALENGTH": rw = rename("tsql_datalength"); break;
                case "CHARINDEX": rw = rename("tsql_charindex"); break;
                case "SUBSTRING": rw = rename("substr"); break;
                case "QUOTENAME": rw = rename("tsql_quotename"); break;
                case "LOWER": rw = rename("tsql_lower"); break;
                case "UPPER": rw = rename("tsql_upper"); break;
                case "SOUNDEX": rw = rename("tsql_soundex"); break;
                case "DIFFERENCE": rw = rename("tsql_difference"); break;
                case "YEAR": case "MONTH": case "DAY": rw = () => "tsql_datepart('" + name.ToLowerInvariant() + "', " + Emit(p[0]) + ")"; break;
                case "DATEADD": case "DATEDIFF": case "DATEPART":
                    rw = () => "tsql_" + name.ToLowerInvariant() + "('" + RawText(p[0]).Trim() + "', " + Args(p.Skip(1)) + ")"; break;
                // The arguments are ignored, so USER_NAME(id) or SUSER_SNAME(sid) gives the same
                // text as the no-argument form, unlike SQL Server, which returns the name for the
                // id given.
                case "SUSER_SNAME": case "SUSER_NAME": case "USER_NAME": case "SYSTEM_USER": case "ORIGINAL_LOGIN": rw = () => "tsql_user()"; break;
                case "DB_ID": case "DB_NAME": case "OBJECT_ID":
                    rw = () => name.ToLowerInvariant() + "(" + Args(p) + ")"; break;
            }
            if (rw != null) Register(n, rw);
        }

        public override void Visit(LeftFunctionCall n) { Register(n, () => "tsql_left(" + Args(n.Parameters) + ")"); }
        public override void Visit(RightFunctionCall n) { Register(n, () => "tsql_right(" + Args(n.Parameters) + ")"); }
        public override void Visit(CastCall n) { Register(n, () => Conv(n.DataType, n.Parameter, null)); }
        public override void Visit(ConvertCall n) { Register(n, () => Conv(n.DataType, n.Parameter, n.Style)); }
        public override void Visit(TryCastCall n) { Register(n, () => Conv(n.DataType, n.Parameter, null)); }
        public override void Visit(TryConvertCall n) { Register(n, () => Conv(n.DataType, n.Parameter, n.Style)); }

        string Conv(DataTypeReference dt, ScalarExpression value, ScalarExpression style)
        {
            string type = Engine.TypeText(dt).Replace("_max", "(max)");
            var src = Infer(value);
            return "tsql_convert('" + type + "', " + Emit(value) + ", " + (style != null ? Emit(style) : "NULL") + ", " + (src != null ? "'" + src + "'" : "NULL") + ")";
        }

        public override void Visit(BinaryExpression n)
        {
            if (n.BinaryExpressionType != BinaryExpressionType.Add) return;
            Register(n, () =>
            {
                var lt = Infer(n.FirstExpression);
                var rt = Infer(n.SecondExpression);
                string a = Emit(n.FirstExpression), b = Emit(n.SecondExpression);
                if (lt != null && rt != null && lt.IsNumeric && rt.IsNumeric) return "(" + a + " + " + b + ")";
                if (lt != null && rt != null && lt.IsString && rt.IsString) return "(" + a + " || " + b + ")";
                return "tsql_add(" + a + ", " + b + ")";
            });
        }

        // Dates are stored as text 'yyyy-MM-dd HH:mm:ss.fff': a string literal compared with or stored into
        // a date column is written in that form, so '2024-01-01' or '20240101' compare as SQL Server does.
        public override void Visit(BooleanComparisonExpression n) { DateLiteral(n.FirstExpression, () => Infer(n.SecondExpression)); DateLiteral(n.SecondExpression, () => Infer(n.FirstExpression)); }

        public override void Visit(BooleanTernaryExpression n) { DateLiteral(n.SecondExpression, () => Infer(n.FirstExpression)); DateLiteral(n.ThirdExpression, () => Infer(n.FirstExpression)); }

        public override void Visit(AssignmentSetClause n) { if (n.Column != null) DateLiteral(n.NewValue, () => ResolveColumn(n.Column)); }

        public override void Visit(InsertSpecification n)
        {
            var rows = (n.InsertSource as ValuesInsertSource)?.RowValues;
            var target = (n.Target as NamedTableReference)?.SchemaObject.BaseIdentifier.Value;
            if (rows == null || target == null || n.Columns.Count == 0) return;
            foreach (var row in rows)
                for (int i = 0; i < row.ColumnValues.Count && i < n.Columns.Count; i++)
                {
                    string col = n.Columns[i].MultiPartIdentifier.Identifiers.Last().Value;
                    DateLiteral(row.ColumnValues[i], () => ColumnType("main", target, col));
                }
        }

        void DateLiteral(ScalarExpression e, Func<SqlType> other)
        {
            if (!(e is StringLiteral sl)) return;
            Register(e, () =>
            {
                var t = other();
                if (t != null && t.IsDate)
                    try { return "'" + Funcs.ToDateTime(sl.Value).ToString(Funcs.DateFormat, System.Globalization.CultureInfo.InvariantCulture) + "'"; }
                    catch (TsqlError) { }
                return Emit(e);
            });
        }

        public override void Visit(SelectScalarExpression n)
        {
            if (n.ColumnName != null) Register(n, () => Emit(n.Expression) + " AS " + Q(n.ColumnName.Value));
        }

        public override void Visit(SelectSetVariable n)
        {
            var rest = Accumulated(n);
            Register(n, () => rest == null ? Emit(n.Expression) : rest.Skip(1).Aggregate(Emit(rest[0]), (a, x) => "tsql_add(" + a + ", " + Emit(x) + ")"));
        }

        /// <summary>For SELECT @v = @v + a + b ...: the operands after @v (the row-by-row part), else null.</summary>
        public static List<ScalarExpression> Accumulated(SelectSetVariable n)
        {
            var rest = new List<ScalarExpression>();
            var e = n.Expression;
            while (e is BinaryExpression b && b.BinaryExpressionType == BinaryExpressionType.Add)
            {
                rest.Insert(0, b.SecondExpression);
                e = b.FirstExpression;
            }
            return rest.Count > 0 && e is VariableReference v && v.Name.Equals(n.Variable.Name, StringComparison.OrdinalIgnoreCase) ? rest : null;
        }

        /// <summary>
        /// Only the TOP expression becomes a LIMIT. PERCENT and WITH TIES are not read, so TOP 10
        /// PERCENT returns 10 rows, unlike SQL Server, which returns that share of the rows and
        /// keeps ties when asked.
        /// </summary>
        public override void Visit(TopRowFilter n) { Register(n, () => ""); }

        public override void Visit(QuerySpecification n)
        {
            var top = n.TopRowFilter;
            if (top == null) return;
            Register(n, () =>
            {
                string sql = Emit(n.FirstTokenIndex, top.FirstTokenIndex - 1) + " " + Emit(top.LastTokenIndex + 1, n.LastTokenIndex) + " LIMIT " + Emit(top.Expression);
                return mInCompound.Contains(n) ? "SELECT * FROM (" + sql + ")" : sql;
            });
        }

        readonly HashSet<QueryExpression> mInCompound = new HashSet<QueryExpression>();

        public override void Visit(BinaryQueryExpression n)
        {
            mInCompound.Add(n.FirstQueryExpression);
            mInCompound.Add(n.SecondQueryExpression);
        }

        public override void Visit(BulkOpenRowset n)
        {
            string path = n.DataFiles.Count > 0 ? n.DataFiles[0].Value : "";
            Register(n, () =>
            {
                string file = Server.MapPath(path, Server.BackupDir);
                if (!File.Exists(file))
                    throw new TsqlError(4860, "Cannot bulk load. The file \"" + path + "\" does not exist or you don't have file access rights.");
                return "(SELECT " + AddParam(File.ReadAllBytes(file)) + " AS \"BulkColumn\") AS " + Q(n.Alias?.Value ?? "x");
            });
        }

        // ---------------------------------------------------------------- type inference

        public string ColumnTypeDecl(string schema, string table, string column)
        {
            string key = schema + "." + table;
            Dictionary<string, string> cols;
            if (!mColumnTypes.TryGetValue(key, out cols))
            {
                cols = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                using (var cmd = E.S.Conn().CreateCommand())
                {
                    cmd.CommandText = "PRAGMA " + Q(schema) + ".table_info(" + Q(table) + ")";
                    try
                    {
                        using (var r = cmd.ExecuteReader())
                            while (r.Read()) cols[r.GetString(1)] = r.IsDBNull(2) ? "" : r.GetString(2);
                    }
                    catch (SqliteException) { }
                }
                mColumnTypes[key] = cols;
            }
            string t;
            return cols.TryGetValue(column, out t) ? t : null;
        }

        public SqlType ColumnType(string schema, string table, string column)
        {
            string decl = ColumnTypeDecl(schema, table, column);
            if (decl == null || decl == "") return null;
            return SqlType.Parse(decl);
        }

        readonly Dictionary<string, QueryExpression> mDerived = new Dictionary<string, QueryExpression>(StringComparer.OrdinalIgnoreCase);

        public override void Visit(QueryDerivedTable n) { if (n.Alias != null) mDerived[n.Alias.Value] = n.QueryExpression; }

        /// <summary>Type of a derived table's column: its select item's expression.</summary>
        SqlType DerivedColumn(QueryExpression q, string col)
        {
            while (q is QueryParenthesisExpression qp) q = qp.QueryExpression;
            if (q is BinaryQueryExpression bq) q = bq.FirstQueryExpression;
            var el = (q as QuerySpecification)?.SelectElements.OfType<SelectScalarExpression>().FirstOrDefault(x =>
                x.ColumnName != null ? x.ColumnName.Value.Equals(col, StringComparison.OrdinalIgnoreCase)
                : x.Expression is ColumnReferenceExpression cr && cr.MultiPartIdentifier.Identifiers.Last().Value.Equals(col, StringComparison.OrdinalIgnoreCase));
            return el == null ? null : Infer(el.Expression);
        }

        SqlType ResolveColumn(ColumnReferenceExpression c)
        {
            var ids = c.MultiPartIdentifier?.Identifiers;
            if (ids == null || ids.Count == 0) return null;
            string col = ids[ids.Count - 1].Value;
            QueryExpression dq;
            if (ids.Count >= 2)
            {
                (string, string) t;
                if (mDerived.TryGetValue(ids[ids.Count - 2].Value, out dq)) return DerivedColumn(dq, col);
                return Aliases.TryGetValue(ids[ids.Count - 2].Value, out t) ? ColumnType(t.Item1, t.Item2, col) : null;
            }
            foreach (var t in Aliases.Values)
            {
                var r = ColumnType(t.Schema, t.Table, col);
                if (r != null) return r;
            }
            foreach (var d in mDerived.Values)
            {
                var r = DerivedColumn(d, col);
                if (r != null) return r;
            }
            return null;
        }

        static int Rank(SqlType t)
        {
            switch (t.Name)
            {
                case "float": case "real": return 9;
                case "decimal": case "numeric": return 8;
                case "money": case "smallmoney": return 7;
                case "bigint": return 6;
                case "int": return 5;
                case "smallint": return 4;
                case "tinyint": return 3;
                case "bit": return 2;
                default: return t.IsDate ? 10 : 0;
            }
        }

        /// <summary>The SQL Server type of an expression, or null when unknown.</summary>
        public SqlType Infer(ScalarExpression e)
        {
            switch (e)
            {
                case null: return null;
                case ParenthesisExpression p: return Infer(p.Expression);
                case IntegerLiteral il: return long.TryParse(il.Value, out long lv) && lv <= int.MaxValue ? SqlType.Int : new SqlType("numeric", 0, 19, 0);
                case NumericLiteral nl: { int dot = nl.Value.IndexOf('.'); return new SqlType("numeric", 0, Math.Max(nl.Value.Length - 1, 1), dot < 0 ? 0 : nl.Value.Length - dot - 1); }
                case RealLiteral _: return SqlType.Float;
                case MoneyLiteral _: return new SqlType("money", 0, 19, 4);
                case StringLiteral sl: return new SqlType(sl.IsNational ? "nvarchar" : "varchar", Math.Max(sl.Value.Length, 1));
                case BinaryLiteral _: return SqlType.VarBinary;
                case NullLiteral _: return null;
                case VariableReference v: { Var var; return E.Vars.TryGetValue(v.Name, out var) ? var.Type ?? Funcs.TypeOfValue(var.Value) : null; }
                case ColumnReferenceExpression c: return ResolveColumn(c);
                case CastCall cc: return Engine.TypeOf(cc.DataType);
                case ConvertCall cv: return Engine.TypeOf(cv.DataType);
                case TryCastCall tc: return Engine.TypeOf(tc.DataType);
                case TryConvertCall tv: return Engine.TypeOf(tv.DataType);
                // LEFT and RIGHT are always typed nvarchar, unlike SQL Server, where a varchar
                // argument gives varchar.
                case LeftFunctionCall _: case RightFunctionCall _: return SqlType.NVarChar;
                case ParameterlessCall pc: return pc.ParameterlessCallType == ParameterlessCallType.CurrentTimestamp ? SqlType.DateTime : SqlType.NVarChar;
                case CoalesceExpression co: return co.Expressions.Select(Infer).FirstOrDefault(x => x != null);
                case NullIfExpression ni: return Infer(ni.FirstExpression);
                case IIfCall ii: return Infer(ii.ThenExpression) ?? Infer(ii.ElseExpression);
                case SearchedCaseExpression sc: return sc.WhenClauses.Select(w => Infer(w.ThenExpression)).FirstOrDefault(x => x != null) ?? Infer(sc.ElseExpression);
                case SimpleCaseExpression sc2: return sc2.WhenClauses.Select(w => Infer(w.ThenExpression)).FirstOrDefault(x => x != null) ?? Infer(sc2.ElseExpression);
                case UnaryExpression u: return Infer(u.Expression);
                case ScalarSubquery sq:
                    var qs = sq.QueryExpression as QuerySpecification;
                    return qs != null && qs.SelectElements.Count > 0 && qs.SelectElements[0] is SelectScalarExpression se ? Infer(se.Expression) : null;
                case BinaryExpression b:
                    {
                        var l = Infer(b.FirstExpression); var r = Infer(b.SecondExpression);
                        if (l == null) return r;
                        if (r == null) return l;
                        if (b.BinaryExpressionType == BinaryExpressionType.Add && (l.IsString || r.IsString))
                            return l.IsString && r.IsString ? SqlType.NVarChar : (l.IsString ? r : l);
                        // The result is always decimal(38, s), with s the larger scale plus 6 for
                        // a divide. SQL Server instead derives precision and scale from both
                        // operands' precision and scale, and a quotient's scale is based on s1 +
                        // p2 + 1 (at least 6).
                        if (l.IsDecimal && r.IsDecimal) return new SqlType("decimal", 0, 38, Math.Max(l.Scale, r.Scale) + (b.BinaryExpressionType == BinaryExpressionType.Divide ? 6 : 0));
                        if (b.BinaryExpressionType == BinaryExpressionType.Divide && (l.IsDecimal || r.IsDecimal))
                            return new SqlType("decimal", 0, 38, Math.Max(6, Math.Max(l.Scale, r.Scale)));
                        return Rank(l) >= Rank(r) ? l : r;
                    }
                case FunctionCall f:
                    {
                        var p = f.Parameters;
                        switch (f.FunctionName.Value.ToUpperInvariant())
                        {
                            case "COUNT": case "LEN": case "CHARINDEX": case "DATEDIFF": case "DATEPART": case "YEAR": case "MONTH": case "DAY":
                            case "DB_ID": case "OBJECT_ID": case "DATALENGTH": case "RANK": case "DENSE_RANK": case "DIFFERENCE":
                                return SqlType.Int;
                            case "ROW_NUMBER": return SqlType.BigInt;
                            case "GETDATE": case "SYSDATETIME": case "DATEADD": return SqlType.DateTime;
                            case "NEWID": return SqlType.Guid;
                            case "SCOPE_IDENTITY": return SqlType.Identity;
                            case "SUBSTRING": case "REPLACE": case "LOWER": case "UPPER": case "LTRIM": case "RTRIM": case "TRIM": case "QUOTENAME": case "DB_NAME":
                            case "SUSER_SNAME": case "USER_NAME": case "SUSER_NAME": case "SOUNDEX": case "FORMAT": case "SYSTEM_USER":
                                return SqlType.NVarChar;
                            case "ABS": case "ROUND": case "MIN": case "MAX": case "SUM": case "ISNULL":
                                {
                                    var t = p.Count > 0 ? Infer(p[0]) : null;
                                    if (t == null && f.FunctionName.Value.ToUpperInvariant() == "ISNULL" && p.Count > 1) t = Infer(p[1]);
                                    if (t != null && f.FunctionName.Value.ToUpperInvariant() == "SUM" && (t.Name == "tinyint" || t.Name == "smallint" || t.Name == "bit")) t = SqlType.Int;
                                    if (t != null && f.FunctionName.Value.ToUpperInvariant() == "SUM" && t.IsDecimal) t = new SqlType("decimal", 0, 38, t.Scale);
                                    return t;
                                }
                            case "AVG":
                                {
                                    var t = p.Count > 0 ? Infer(p[0]) : null;
                                    return t != null && t.IsDecimal ? new SqlType("decimal", 0, 38, Math.Max(6, t.Scale)) : t;
                                }
                            case "POWER": case "SQRT": case "RAND": return SqlType.Float;
                        }
                        return null;
                    }
            }
            return null;
        }
    }
}
