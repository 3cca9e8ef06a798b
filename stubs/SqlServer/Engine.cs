// T-SQL side of the SQL Server stand-in: runs batches statement by statement (control flow,
// variables, server-level statements here; queries and DML translated to SQLite by Tr).
using System.Globalization;
using System.Text;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn
{
    class Var { public object Value = DBNull.Value; public SqlType Type; }

    partial class Session
    {
        public TsqlError LastError;
        public bool NoCount;

        public void RunBatch(string sql, Dictionary<string, Var> vars, bool rpc)
        {
            new Engine(this, vars ?? new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase), rpc).RunScript(sql);
        }
    }

    partial class Engine
    {
        public readonly Session S;
        public readonly Dictionary<string, Var> Vars;
        readonly bool mRpc;
        bool mReturned, mBreak, mContinue;
        long? mReturnValue;
        public long? ScopeIdentity;
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        public Engine(Session s, Dictionary<string, Var> vars, bool rpc) { S = s; Vars = vars; mRpc = rpc; }

        public static TSqlScript Parse(string sql)
        {
            IList<ParseError> errors;
            var script = (TSqlScript)new TSql160Parser(true).Parse(new StringReader(sql), out errors);
            if (errors.Count > 0) throw new TsqlError(102, errors[0].Message.TrimEnd('.') + ".", 15);
            return script;
        }

        public void RunScript(string sql)
        {
            foreach (var batch in Parse(sql).Batches)
            {
                ExecList(batch.Statements);
                if (mReturned) return;
            }
        }

        void ExecList(IEnumerable<TSqlStatement> list)
        {
            foreach (var st in list)
            {
                Exec(st);
                if (mReturned || mBreak || mContinue) return;
            }
        }

        public static TsqlError MapError(SqliteException e)
        {
            string m = e.Message;
            int p = m.IndexOf("'", StringComparison.Ordinal);
            if (m.StartsWith("SQLite Error") && p > 0) m = m.Substring(p + 1).TrimEnd('.', '\'');
            System.Text.RegularExpressions.Match x;
            Func<string, bool> match = re => (x = System.Text.RegularExpressions.Regex.Match(m, re)).Success;
            x = null;
            if (match(@"no such table: (?:\w+\.)?(.+)")) return new TsqlError(208, "Invalid object name '" + x.Groups[1].Value + "'.");
            if (match(@"no such column: (.+)")) return new TsqlError(207, "Invalid column name '" + x.Groups[1].Value.Split('.').Last() + "'.");
            // Any UNIQUE failure is reported as error 2627 on a constraint named PK_ plus the
            // table, while SQL Server reports error 2601 for a unique index and uses the real
            // constraint or index name.
            if (match(@"UNIQUE constraint failed: (\w+)\.")) return new TsqlError(2627, "Violation of PRIMARY KEY constraint 'PK_" + x.Groups[1].Value + "'. Cannot insert duplicate key in object 'dbo." + x.Groups[1].Value + "'.", 14);
            if (match(@"NOT NULL constraint failed: (\w+)\.(\w+)")) return new TsqlError(515, "Cannot insert the value NULL into column '" + x.Groups[2].Value + "', table 'dbo." + x.Groups[1].Value + "'; column does not allow nulls. INSERT fails.");
            if (match(@"(?:table|index|view) ""?([^""]+)""? already exists")) return new TsqlError(2714, "There is already an object named '" + x.Groups[1].Value + "' in the database.");
            if (match(@"near ""(.+)"": syntax error")) return new TsqlError(102, "Incorrect syntax near '" + x.Groups[1].Value + "'.", 15);
            if (match(@"no such function: (\w+)")) return new TsqlError(195, "'" + x.Groups[1].Value + "' is not a recognized built-in function name.", 15);
            if (m.Contains("FOREIGN KEY constraint failed")) return new TsqlError(547, "The statement conflicted with a FOREIGN KEY constraint.");
            if (m.Contains("database is locked")) return new TsqlError(1222, "Lock request time out period exceeded.");
            return new TsqlError(50000, m);
        }

        // ---------------------------------------------------------------- statements

        void Exec(TSqlStatement st)
        {
            switch (st)
            {
                case BeginEndBlockStatement b: ExecList(b.StatementList.Statements); return;
                case IfStatement i:
                    if (Truth(i.Predicate)) Exec(i.ThenStatement);
                    else if (i.ElseStatement != null) Exec(i.ElseStatement);
                    return;
                case WhileStatement w:
                    // Loops stop after ten million iterations even while the predicate stays true,
                    // whereas SQL Server runs a WHILE loop until the predicate fails, BREAK or
                    // RETURN ends it, or the batch is cancelled.
                    for (int n = 0; n < 10000000 && Truth(w.Predicate); n++)
                    {
                        Exec(w.Statement);
                        mContinue = false;
                        if (mBreak) { mBreak = false; break; }
                        if (mReturned) break;
                    }
                    return;
                case BreakStatement _: mBreak = true; return;
                case ContinueStatement _: mContinue = true; return;
                case DeclareVariableStatement d:
                    foreach (var el in d.Declarations)
                    {
                        var t = TypeOf(el.DataType);
                        Vars[el.VariableName.Value] = new Var { Type = t, Value = el.Value == null ? DBNull.Value : Funcs.Coerce(Eval(el.Value), t) };
                    }
                    return;
                case SetVariableStatement sv:
                    {
                        var v = GetVar(sv.Variable.Name);
                        object val = Eval(sv.Expression);
                        if (sv.AssignmentKind == AssignmentKind.AddEquals) val = Funcs.Add(Funcs.ToSqlite(v.Value), val);
                        v.Value = Funcs.Coerce(val, v.Type);
                        return;
                    }
                case PredicateSetStatement ps:
                    // Only NOCOUNT is honored; other options of this statement kind are accepted
                    // and have no effect, while SQL Server applies them.
                    if ((ps.Options & SetOptions.NoCount) != 0) S.NoCount = ps.IsOn;
                    return;
                case SelectStatement sel: Select(sel); return;
                case InsertStatement _: Dml(st, 0xC3); return;
                case UpdateStatement _: Dml(st, 0xC5); return;
                case DeleteStatement _: Dml(st, 0xC4); return;
                case TruncateTableStatement tt: NonQuery("DELETE FROM " + Tr.Q(tt.TableName.BaseIdentifier.Value), null); return;
                case ExecuteStatement e: Execute(e); return;
                case UseStatement u: Use(u.DatabaseName.Value); return;
                case CreateDatabaseStatement cd: CreateDatabase(cd); return;
                case DropDatabaseStatement dd: DropDatabase(dd); return;
                case BackupDatabaseStatement bd: Backup(bd); return;
                case RestoreStatement rs: Restore(rs); return;
                case CreateLoginStatement cl: CreateLogin(cl); return;
                case AlterLoginOptionsStatement al: AlterLogin(al); return;
                case DropLoginStatement dl: Server.ServerExec("DELETE FROM __logins WHERE name = @p0", dl.Name.Value); return;
                case CreateUserStatement cu: CreateUser(cu); return;
                case DropUserStatement du: Server.ServerExec("DELETE FROM __users WHERE db = @p0 AND name = @p1", S.Database, du.Name.Value); return;
                case CreateTableStatement ct: CreateTable(ct); return;
                case AlterTableAddTableElementStatement aa: AlterAdd(aa); return;
                case AlterTableAlterColumnStatement ac: AlterColumn(ac); return;
                case AlterTableDropTableElementStatement ad: AlterDrop(ad); return;
                case CreateIndexStatement ci: CreateIndex(ci); return;
                case DropTableStatement dt: DropObjects(dt.Objects, dt.IsIfExists, "TABLE"); return;
                case DropViewStatement dv: DropObjects(dv.Objects, dv.IsIfExists, "VIEW"); return;
                case DropIndexStatement di: DropIndex(di); return;
                case DropProcedureStatement dp: DropStored(dp.Objects, dp.IsIfExists); return;
                case DropTriggerStatement dtr: DropStored(dtr.Objects, dtr.IsIfExists); return;
                case DropFunctionStatement df: DropStored(df.Objects, df.IsIfExists); return;
                case ViewStatementBody vb: CreateView(vb); return;
                case ProcedureStatementBody pb: Store(pb.ProcedureReference.Name.BaseIdentifier.Value, "P", null, st); return;
                case TriggerStatementBody tb: Store(tb.Name.BaseIdentifier.Value, "TR", tb.TriggerObject.Name.BaseIdentifier.Value, st); return;
                case FunctionStatementBody fb: Store(fb.Name.BaseIdentifier.Value, "FN", null, st); return;
                case BeginTransactionStatement _: S.BeginTran(); return;
                case CommitTransactionStatement _: S.Commit(); return;
                case RollbackTransactionStatement _: S.Rollback(); return;
                case PrintStatement pr: S.Out.Message(false, 0, Funcs.ToText(Eval(pr.Expression)) ?? "", 0); return;
                case ReturnStatement r:
                    mReturnValue = r.Expression == null ? 0 : Convert.ToInt64(Funcs.ToNumber(Eval(r.Expression)), Inv);
                    mReturned = true;
                    return;
                case RaiseErrorStatement re:
                    {
                        string msg = Funcs.ToText(Eval(re.FirstParameter)) ?? "";
                        int sev = Convert.ToInt32(Funcs.ToNumber(Eval(re.SecondParameter)), Inv);
                        if (re.OptionalParameters.Count > 0)
                        {
                            var args = re.OptionalParameters.Select(a => Funcs.ToText(Eval(a))).ToArray();
                            int k = 0;
                            // Only %s, %d, %i and %u markers are replaced, each by the next
                            // argument as plain text with flags and width ignored, unlike SQL
                            // Server, which applies the flags, width and precision in RAISERROR
                            // formatting.
                            msg = System.Text.RegularExpressions.Regex.Replace(msg, "%[-+ 0#]*\\d*[sdiu]", mm => k < args.Length ? args[k++] : "");
                        }
                        // Severities above 16 are lowered to 16 here, while SQL Server keeps the
                        // severity given (17 and 18 directly, higher ones with WITH LOG).
                        if (sev > 10) throw new TsqlError(50000, msg, Math.Min(sev, 16));
                        S.Out.Message(false, 50000, msg, 0);
                        return;
                    }
                case ThrowStatement th:
                    // A THROW without arguments rethrows the session's last caught error, which
                    // stays set after its CATCH block ends; SQL Server allows a THROW without
                    // arguments only inside a CATCH block.
                    if (th.ErrorNumber == null && S.LastError != null) throw S.LastError;
                    throw new TsqlError(Convert.ToInt32(Funcs.ToNumber(Eval(th.ErrorNumber)), Inv), Funcs.ToText(Eval(th.Message)));
                case TryCatchStatement tc:
                    try { ExecList(tc.TryStatements.Statements); }
                    catch (TsqlError e) { S.LastError = e; ExecList(tc.CatchStatements.Statements); }
                    catch (SqliteException e) { S.LastError = MapError(e); ExecList(tc.CatchStatements.Statements); }
                    return;
                // These statements are accepted and do nothing here, so WAITFOR returns at once,
                // SET ROWCOUNT limits nothing and GRANT, DENY and REVOKE change no permissions,
                // unlike SQL Server, which carries them out.
                case AlterTableStatement _: case AlterDatabaseStatement _: case GrantStatement _: case DenyStatement _: case RevokeStatement _:
                case AlterAuthorizationStatement _: case AlterUserStatement _: case CreateRoleStatement _: case AlterRoleStatement _:
                case SaveTransactionStatement _: case DbccStatement _: case CheckpointStatement _: case WaitForStatement _: case CreateSchemaStatement _:
                case SetTransactionIsolationLevelStatement _: case SetIdentityInsertStatement _: case SetCommandStatement _: case SetRowCountStatement _:
                case SetTextSizeStatement _: case SetErrorLevelStatement _: case SetStatisticsStatement _: case SetOffsetsStatement _:
                    return;
            }
            throw new TsqlError(40517, "Keyword or statement option '" + st.GetType().Name.Replace("Statement", "") + "' is not supported by the SQL Server stand-in.");
        }

        public Var GetVar(string name)
        {
            Var v;
            if (!Vars.TryGetValue(name, out v)) throw new TsqlError(137, "Must declare the scalar variable \"" + name + "\".", 15);
            return v;
        }

        public static SqlType TypeOf(DataTypeReference dt) { return dt == null ? null : SqlType.Parse(TypeText(dt)); }

        /// <summary>A column type as written to SQLite (declared type), e.g. nvarchar(50), decimal(18,2), varbinary_max.</summary>
        public static string TypeText(DataTypeReference dt)
        {
            if (dt is SqlDataTypeReference s)
            {
                string n = s.SqlDataTypeOption.ToString().ToLowerInvariant();
                if (s.Parameters.Count == 0) return n;
                if (s.Parameters.Any(p => p is MaxLiteral)) return n + "_max";
                return n + "(" + string.Join(",", s.Parameters.Select(p => p.Value)) + ")";
            }
            return dt.Name.BaseIdentifier.Value.ToLowerInvariant();
        }

        // ---------------------------------------------------------------- evaluation

        public SqliteCommand Command(string sql, Tr tr)
        {
            var cmd = S.Conn().CreateCommand();
            cmd.CommandText = sql;
            cmd.CommandTimeout = 60;
            if (tr != null)
                foreach (var p in tr.Params) cmd.Parameters.AddWithValue(p.Key, p.Value ?? DBNull.Value);
            return cmd;
        }

        int NonQuery(string sql, Tr tr)
        {
            using (var cmd = Command(sql, tr)) return cmd.ExecuteNonQuery();
        }

        List<object[]> Query(string sql, Tr tr, out SqliteDataReaderInfo info)
        {
            using (var cmd = Command(sql, tr))
            using (var r = cmd.ExecuteReader())
            {
                var rows = new List<object[]>();
                info = new SqliteDataReaderInfo(r);
                while (r.Read())
                {
                    var row = new object[r.FieldCount];
                    r.GetValues(row);
                    rows.Add(row);
                }
                return rows;
            }
        }

        /// <summary>Value of an expression (SQLite representation).</summary>
        public object Eval(ScalarExpression e)
        {
            if (e is StringLiteral sl) return sl.Value;
            if (e is IntegerLiteral il) return long.Parse(il.Value, Inv);
            if (e is NullLiteral) return DBNull.Value;
            if (e is VariableReference vr) return Funcs.ToSqlite(GetVar(vr.Name).Value);
            var tr = new Tr(this);
            string sql = "SELECT " + tr.Sql(e);
            using (var cmd = Command(sql, tr)) return cmd.ExecuteScalar() ?? DBNull.Value;
        }

        bool Truth(BooleanExpression b)
        {
            var tr = new Tr(this);
            string sql = "SELECT CASE WHEN " + tr.Sql(b) + " THEN 1 ELSE 0 END";
            using (var cmd = Command(sql, tr)) return Convert.ToInt64(cmd.ExecuteScalar(), Inv) == 1;
        }

        void Done(int curCmd, long count)
        {
            int status = TokenWriter.DoneMore | (S.NoCount && curCmd != 0xC1 ? 0 : TokenWriter.DoneCount);
            S.Out.DoneToken(mRpc ? TokenWriter.DoneInProc : TokenWriter.Done, status, curCmd, count);
        }

        static QuerySpecification FirstSpec(QueryExpression q)
        {
            while (true)
            {
                switch (q)
                {
                    case QuerySpecification qs: return qs;
                    case BinaryQueryExpression b: q = b.FirstQueryExpression; break;
                    case QueryParenthesisExpression p: q = p.QueryExpression; break;
                    default: return null;
                }
            }
        }

        void Select(SelectStatement sel)
        {
            // SELECT INTO is rejected here, while SQL Server creates the target table and fills
            // it.
            if (sel.Into != null) throw new TsqlError(40517, "SELECT INTO is not supported by the SQL Server stand-in.");
            var tr = new Tr(this);
            string sql = tr.Sql(sel);
            SqliteDataReaderInfo info;
            var rows = Query(sql, tr, out info);
            var qs = FirstSpec(sel.QueryExpression);
            if (qs != null && qs.SelectElements.Any(x => x is SelectSetVariable))
            {
                foreach (var row in rows)
                    for (int i = 0; i < qs.SelectElements.Count && i < row.Length; i++)
                    {
                        var ssv = (SelectSetVariable)qs.SelectElements[i];
                        var v = GetVar(ssv.Variable.Name);
                        v.Value = Funcs.Coerce(Tr.Accumulated(ssv) != null ? Funcs.Add(Funcs.ToSqlite(v.Value), row[i]) ?? DBNull.Value : row[i], v.Type);
                    }
                return;
            }
            var cols = new List<Column>();
            bool star = false;
            for (int i = 0; i < info.Names.Length; i++)
            {
                SelectElement el = qs != null && !star && i < qs.SelectElements.Count ? qs.SelectElements[i] : null;
                if (el is SelectStarExpression) { star = true; el = null; }
                var sse = el as SelectScalarExpression;
                string name = info.Names[i];
                if (sse != null && sse.ColumnName == null && !(sse.Expression is ColumnReferenceExpression)) name = "";
                SqlType t = null;
                if (sse != null && !(sse.Expression is ColumnReferenceExpression)) t = tr.Infer(sse.Expression);
                if (t == null) t = info.OriginType(i, S.Conn(), tr);
                if (t == null && sse != null) t = tr.Infer(sse.Expression);
                if (t == null || (t.IsInteger && rows.Any(r => r[i] is double))) t = FromValues(rows, i);
                t = FitLength(t, rows, i);
                cols.Add(new Column { Name = name, Type = t });
            }
            S.Out.ResultSet(cols, rows);
            Done(0xC1, rows.Count);
        }

        static SqlType FromValues(List<object[]> rows, int i)
        {
            SqlType t = null;
            foreach (var row in rows)
            {
                var v = row[i];
                if (v is DBNull || v == null) continue;
                var vt = Funcs.TypeOfValue(v);
                if (t == null || (t.Name == "int" && vt.Name == "bigint") || (t.IsInteger && vt.Name == "float")) t = vt;
                else if (t.Name != vt.Name && !(t.Name == "bigint" && vt.Name == "int") && !(t.Name == "float" && vt.IsInteger)) return SqlType.NVarChar;
            }
            return t ?? SqlType.Int;
        }

        static SqlType FitLength(SqlType t, List<object[]> rows, int i)
        {
            if (!(t.IsString || t.IsBinary) || t.Length < 0) return t.Name == "ntext" || t.Name == "text" || t.Name == "xml" || t.Name == "image" ? new SqlType(t.Name == "image" ? "varbinary" : "nvarchar", -1) : t;
            int max = 0;
            foreach (var row in rows)
            {
                var v = row[i];
                if (v is string s) max = Math.Max(max, t.IsBinary ? s.Length * 2 : s.Length);
                else if (v is byte[] b) max = Math.Max(max, b.Length);
                else if (v != null && !(v is DBNull)) max = Math.Max(max, Funcs.ToText(v).Length);
            }
            int limit = t.IsBinary ? 8000 : 4000;
            if (max <= t.Length && t.Length > 0) return t;
            return new SqlType(t.IsBinary ? "varbinary" : "nvarchar", max > limit ? -1 : Math.Max(max, Math.Min(limit, Math.Max(t.Length, 1))));
        }

        void Dml(TSqlStatement st, int curCmd)
        {
            var tr = new Tr(this);
            string sql = tr.Sql(st);
            int n;
            string table = TargetTable(st);
            var trig = table == null ? null : Triggers.Before(this, st, table, tr);
            try { n = NonQuery(sql, tr); }
            catch (SqliteException e) when (e.Message.Contains("FOREIGN KEY constraint failed"))
            {
                string verb = st is InsertStatement ? "INSERT" : st is UpdateStatement ? "UPDATE" : "DELETE";
                throw new TsqlError(547, "The " + verb + " statement conflicted with the " + (verb == "DELETE" ? "REFERENCE" : "FOREIGN KEY") + " constraint \"FK_" + table
                    + "\". The conflict occurred in database \"" + S.Database + "\", table \"dbo." + table + "\".");
            }
            if (st is InsertStatement && n > 0)
                using (var cmd = Command("SELECT last_insert_rowid()", null)) ScopeIdentity = (long)cmd.ExecuteScalar();
            Done(curCmd, n);
            if (trig != null) trig.After(n);
        }

        static string TargetTable(TSqlStatement st)
        {
            TableReference target = null;
            if (st is InsertStatement i) target = i.InsertSpecification.Target;
            else if (st is UpdateStatement u) target = u.UpdateSpecification.Target;
            else if (st is DeleteStatement d) target = d.DeleteSpecification.Target;
            return (target as NamedTableReference)?.SchemaObject.BaseIdentifier.Value;
        }

        // ---------------------------------------------------------------- EXEC

        void Execute(ExecuteStatement e)
        {
            var spec = e.ExecuteSpecification;
            if (spec.ExecutableEntity is ExecutableStringList sl)
            {
                string sql = string.Concat(sl.Strings.Select(x => Funcs.ToText(Eval(x)) ?? ""));
                new Engine(S, new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase), mRpc).RunScript(sql);
                return;
            }
            var pr = (ExecutableProcedureReference)spec.ExecutableEntity;
            var pars = pr.Parameters;
            string name = pr.ProcedureReference.ProcedureReference != null
                ? pr.ProcedureReference.ProcedureReference.Name.BaseIdentifier.Value
                : Funcs.ToText(Eval(pr.ProcedureReference.ProcedureVariable));
            switch (name.ToLowerInvariant())
            {
                case "xp_instance_regread":
                    {
                        string key = pars.Count > 2 ? Funcs.ToText(Eval(pars[2].ParameterValue)) ?? "" : "";
                        string value = key.Equals("BackupDirectory", StringComparison.OrdinalIgnoreCase) ? Server.BackupDir : Server.DataDir;
                        var outp = pars.FirstOrDefault(p => p.IsOutput);
                        if (outp != null && outp.ParameterValue is VariableReference ov) GetVar(ov.Name).Value = value;
                        return;
                    }
                case "sp_executesql":
                    {
                        var vars = new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase);
                        var decl = pars.Count > 1 ? Funcs.ToText(Eval(pars[1].ParameterValue)) ?? "" : "";
                        var declNames = System.Text.RegularExpressions.Regex.Matches(decl, @"@\w+").Select(m => m.Value).ToList();
                        for (int i = 2; i < pars.Count; i++)
                        {
                            string pn = pars[i].Variable?.Name ?? (i - 2 < declNames.Count ? declNames[i - 2] : "@p" + i);
                            // Parameter values are stored without a declared type, so they are not
                            // converted to the types given in the declaration string, and OUTPUT
                            // parameters are never copied back to the caller, unlike SQL Server's
                            // sp_executesql.
                            vars[pn] = new Var { Value = Eval(pars[i].ParameterValue) };
                        }
                        new Engine(S, vars, mRpc).RunScript(Funcs.ToText(Eval(pars[0].ParameterValue)) ?? "");
                        return;
                    }
                // Role membership is not recorded here; SQL Server adds the member to the role.
                case "sp_addrolemember":
                    return;
            }
            long ret = ExecProc(name, pars);
            if (spec.Variable != null) GetVar(spec.Variable.Name).Value = ret;
        }

        long ExecProc(string name, IList<ExecuteParameter> args)
        {
            string def = StoredDefinition(name, "P");
            if (def == null) throw new TsqlError(2812, "Could not find stored procedure '" + name + "'.");
            var body = Parse(def).Batches[0].Statements.OfType<ProcedureStatementBody>().First();
            var vars = new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase);
            var bound = new List<(ProcedureParameter P, ExecuteParameter A)>();
            for (int k = 0; k < body.Parameters.Count; k++)
            {
                var pp = body.Parameters[k];
                var a = args.FirstOrDefault(x => x.Variable != null && x.Variable.Name.Equals(pp.VariableName.Value, StringComparison.OrdinalIgnoreCase))
                        ?? (k < args.Count && args[k].Variable == null ? args[k] : null);
                var t = TypeOf(pp.DataType);
                // A parameter with no argument and no default gets NULL, and a named argument
                // matching no parameter is ignored; SQL Server raises an error in both cases.
                object v = a != null && !(a.ParameterValue is DefaultLiteral) ? Eval(a.ParameterValue) : pp.Value != null ? Eval(pp.Value) : DBNull.Value;
                vars[pp.VariableName.Value] = new Var { Type = t, Value = Funcs.Coerce(v, t) };
                if (a != null) bound.Add((pp, a));
            }
            var sub = new Engine(S, vars, mRpc);
            sub.ExecList(body.StatementList.Statements);
            foreach (var b in bound)
                if (b.A.IsOutput && b.A.ParameterValue is VariableReference vr)
                {
                    var target = GetVar(vr.Name);
                    target.Value = Funcs.Coerce(vars[b.P.VariableName.Value].Value, target.Type);
                }
            return sub.mReturnValue ?? 0;
        }

        // ---------------------------------------------------------------- stored objects (procedures, triggers, functions)

        void EnsureObjects()
        {
            NonQuery("CREATE TABLE IF NOT EXISTS __tsql_objects(name TEXT PRIMARY KEY COLLATE NOCASE, xtype TEXT, parent TEXT COLLATE NOCASE, definition TEXT)", null);
        }

        void Store(string name, string xtype, string parent, TSqlStatement st)
        {
            EnsureObjects();
            string text = Tr.RawText(st);
            using (var cmd = Command("INSERT OR REPLACE INTO __tsql_objects(name, xtype, parent, definition) VALUES (@n, @x, @p, @d)", null))
            {
                cmd.Parameters.AddWithValue("@n", name); cmd.Parameters.AddWithValue("@x", xtype);
                cmd.Parameters.AddWithValue("@p", (object)parent ?? DBNull.Value); cmd.Parameters.AddWithValue("@d", text);
                cmd.ExecuteNonQuery();
            }
        }

        public string StoredDefinition(string name, string xtype)
        {
            if (!HasObjectsTable()) return null;
            using (var cmd = Command("SELECT definition FROM __tsql_objects WHERE name = @n AND xtype = @x", null))
            {
                cmd.Parameters.AddWithValue("@n", name); cmd.Parameters.AddWithValue("@x", xtype);
                return cmd.ExecuteScalar() as string;
            }
        }

        public bool HasObjectsTable()
        {
            using (var cmd = Command("SELECT count(*) FROM sqlite_master WHERE name = '__tsql_objects'", null))
                return Convert.ToInt64(cmd.ExecuteScalar(), Inv) > 0;
        }

        void DropStored(IList<SchemaObjectName> names, bool ifExists)
        {
            foreach (var n in names)
            {
                int count = 0;
                if (HasObjectsTable())
                    using (var cmd = Command("DELETE FROM __tsql_objects WHERE name = @n", null))
                    {
                        cmd.Parameters.AddWithValue("@n", n.BaseIdentifier.Value);
                        count = cmd.ExecuteNonQuery();
                    }
                if (count == 0 && !ifExists) throw new TsqlError(3701, "Cannot drop the object '" + n.BaseIdentifier.Value + "', because it does not exist or you do not have permission.", 11);
            }
        }

        /// <summary>OBJECT_ID: a stable id for a table, view, index or stored object of the connection's catalog.</summary>
        public static object ObjectId(SqliteConnection c, string name)
        {
            if (name == null) return null;
            // Everything before the last dot is dropped, so the database and schema parts of the
            // name are never checked, unlike SQL Server's OBJECT_ID.
            string n = Tr.Unquote(name.Split('.').Last().Trim());
            using (var cmd = c.CreateCommand())
            {
                cmd.CommandText = "SELECT count(*) FROM (SELECT name FROM sqlite_master WHERE name = @n COLLATE NOCASE UNION ALL SELECT name FROM sqlite_temp_master WHERE name = @n COLLATE NOCASE)";
                cmd.Parameters.AddWithValue("@n", n);
                if (Convert.ToInt64(cmd.ExecuteScalar(), Inv) > 0) return (long)StableId(n);
                cmd.CommandText = "SELECT count(*) FROM sqlite_master WHERE name = '__tsql_objects'";
                if (Convert.ToInt64(cmd.ExecuteScalar(), Inv) == 0) return null;
                cmd.CommandText = "SELECT count(*) FROM __tsql_objects WHERE name = @n";
                return Convert.ToInt64(cmd.ExecuteScalar(), Inv) > 0 ? (object)(long)StableId(n) : null;
            }
        }

        /// <summary>
        /// The id is a hash of the lower-cased name, so dropping and re-creating an object gives
        /// the same id again, while SQL Server assigns a new object id at creation.
        /// </summary>
        public static int StableId(string name)
        {
            uint h = 2166136261;
            foreach (char ch in name.ToLowerInvariant()) { h ^= ch; h *= 16777619; }
            return (int)(h & 0x3FFFFFFF) + 1000;
        }

        // ---------------------------------------------------------------- databases, backup, logins

        void Use(string name)
        {
            string cat = Server.FindCatalog(name);
            if (cat == null) throw new TsqlError(911, "Database '" + name + "' does not exist. Make sure that the name is entered correctly.");
            string old = S.Database;
            S.Database = cat;
            S.Out.EnvChange(1, cat, old);
            S.Out.Message(false, 5701, "Changed database context to '" + cat + "'.", 0);
        }

        static bool IsSqlite(string file)
        {
            var head = new byte[16];
            using (var f = File.OpenRead(file)) if (f.Read(head, 0, 16) < 16) return false;
            return Encoding.ASCII.GetString(head) == "SQLite format 3\0";
        }

        void CreateDatabase(CreateDatabaseStatement cd)
        {
            string name = cd.DatabaseName.Value;
            // tempdb, model and msdb count as existing names even though no catalog file backs
            // them.
            if (Server.FindCatalog(name) != null || new[] { "tempdb", "model", "msdb" }.Contains(name.ToLowerInvariant()))
                throw new TsqlError(1801, "Database '" + name + "' already exists. Choose a different database name.");
            string file = Server.CatalogFile(name);
            if (cd.AttachMode != AttachMode.None)
            {
                var fn = new FileNameFinder();
                cd.Accept(fn);
                string path = fn.Name ?? "";
                string src = Server.MapPath(path, Server.DataDir);
                if (!File.Exists(src) || !IsSqlite(src))
                    throw new TsqlError(5120, "Unable to open the physical file \"" + path + "\". Operating system error 2: \"2(The system cannot find the file specified.)\".");
                // Attaching copies the source file into a new catalog file and leaves the original
                // untouched, whereas SQL Server attaches and uses the named files in place.
                File.Copy(src, file);
                return;
            }
            using (var c = Server.Open(file))
            using (var cmd = c.CreateCommand())
            {
                cmd.CommandText = "CREATE TABLE IF NOT EXISTS __tsql_objects(name TEXT PRIMARY KEY COLLATE NOCASE, xtype TEXT, parent TEXT COLLATE NOCASE, definition TEXT)";
                cmd.ExecuteNonQuery();
            }
        }

        class FileNameFinder : TSqlFragmentVisitor
        {
            public string Name;
            public override void Visit(FileNameFileDeclarationOption node) { if (Name == null) Name = node.OSFileName.Value; }
        }

        void DropDatabase(DropDatabaseStatement dd)
        {
            foreach (var id in dd.Databases)
            {
                string cat = Server.FindCatalog(id.Value);
                if (cat == null)
                {
                    if (dd.IsIfExists) continue;
                    throw new TsqlError(3701, "Cannot drop the database '" + id.Value + "', because it does not exist or you do not have permission.", 11);
                }
                if (cat == "master") throw new TsqlError(3708, "Cannot drop the database 'master' because it is a system database.");
                // Dropping the current database switches this session to master first; SQL Server
                // instead refuses to drop a database that is currently in use.
                if (S.Database.Equals(cat, StringComparison.OrdinalIgnoreCase)) Use("master");
                Server.CloseCatalog(cat);
                DeleteCatalogFiles(cat);
                Server.ServerExec("DELETE FROM __users WHERE db = @p0", cat);
            }
        }

        static void DeleteCatalogFiles(string cat)
        {
            string f = Server.CatalogFile(cat);
            foreach (var x in new[] { f, f + "-wal", f + "-shm" }) if (File.Exists(x)) File.Delete(x);
        }

        string NameOf(IdentifierOrValueExpression e)
        {
            return e.Identifier != null ? e.Identifier.Value : Funcs.ToText(Eval(e.ValueExpression));
        }

        void Backup(BackupDatabaseStatement b)
        {
            string db = NameOf(b.DatabaseName);
            string cat = Server.FindCatalog(db);
            if (cat == null) throw new TsqlError(911, "Database '" + db + "' does not exist. Make sure that the name is entered correctly.");
            string path = Funcs.ToText(Eval(b.Devices[0].PhysicalDevice));
            string target = Server.MapPath(path, Server.BackupDir);
            string setName = null;
            foreach (var o in b.Options)
                if (o.OptionKind == BackupOptionKind.Name && o.Value != null) setName = Funcs.ToText(Eval(o.Value));
            string start = DateTime.Now.ToString(Funcs.DateFormat, Inv);
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            string tmp = target + "." + Guid.NewGuid().ToString("N") + ".tmp";
            using (var c = Server.Open(Server.CatalogFile(cat)))
            using (var cmd = c.CreateCommand())
            {
                // The backup is a SQLite copy of the catalog made with VACUUM INTO, not SQL Server
                // backup media, and only the first device and the NAME option are read.
                cmd.CommandText = "VACUUM INTO @f";
                cmd.Parameters.AddWithValue("@f", tmp);
                cmd.ExecuteNonQuery();
            }
            File.Move(tmp, target, true);
            long size = new FileInfo(target).Length;
            Server.ServerExec("INSERT INTO __backups(database_name, name, backup_start_date, backup_finish_date, backup_size, physical_device_name) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)",
                cat, setName ?? cat + "-Full Database Backup", start, DateTime.Now.ToString(Funcs.DateFormat, Inv), (double)size, target);
            S.Out.Message(false, 4035, "Processed " + (size / 8192) + " pages for database '" + cat + "', file '" + cat + "' on file 1.", 0);
            S.Out.Message(false, 3014, "BACKUP DATABASE successfully processed " + (size / 8192) + " pages.", 0);
        }

        void Restore(RestoreStatement r)
        {
            string path = Funcs.ToText(Eval(r.Devices[0].PhysicalDevice));
            string src = Server.MapPath(path, Server.BackupDir);
            if (!File.Exists(src)) throw new TsqlError(3201, "Cannot open backup device '" + path + "'. Operating system error 2(The system cannot find the file specified.).");
            if (!IsSqlite(src)) throw new TsqlError(3241, "The media family on device '" + path + "' is incorrectly formed. SQL Server cannot process this media family.");
            var hist = Server.ServerQuery("SELECT database_name, name, backup_start_date FROM __backups WHERE physical_device_name = @p0 ORDER BY id DESC", src);
            string origin = hist.Count > 0 ? (string)hist[0][0] : Path.GetFileNameWithoutExtension(src);
            if (r.Kind == RestoreStatementKind.FileListOnly)
            {
                // FILELISTONLY returns just three columns and one data and one log row, while SQL
                // Server returns many more columns per file.
                var cols = new List<Column> { new Column { Name = "LogicalName", Type = SqlType.NVarChar }, new Column { Name = "PhysicalName", Type = SqlType.NVarChar }, new Column { Name = "Type", Type = new SqlType("nchar", 1) } };
                S.Out.ResultSet(cols, new List<object[]> { new object[] { origin, Server.CatalogFile(origin), "D" }, new object[] { origin + "_log", Path.Combine(Server.DataDir, origin + "_log.ldf"), "L" } });
                Done(0xC1, 2);
                return;
            }
            if (r.Kind == RestoreStatementKind.HeaderOnly)
            {
                // HEADERONLY returns just three columns, while SQL Server returns many more
                // columns per backup set.
                var cols = new List<Column> { new Column { Name = "BackupName", Type = SqlType.NVarChar }, new Column { Name = "DatabaseName", Type = SqlType.NVarChar }, new Column { Name = "BackupStartDate", Type = SqlType.DateTime } };
                S.Out.ResultSet(cols, new List<object[]> { new object[] { hist.Count > 0 ? hist[0][1] : origin, origin, hist.Count > 0 ? hist[0][2] : File.GetLastWriteTime(src).ToString(Funcs.DateFormat, Inv) } });
                Done(0xC1, 1);
                return;
            }
            // VERIFYONLY, LABELONLY and other restore kinds return without output or checks here,
            // unlike SQL Server, which carries them out.
            if (r.Kind != RestoreStatementKind.Database) return;
            string name = NameOf(r.DatabaseName);
            string cat = Server.FindCatalog(name) ?? name;
            if (cat == "master") throw new TsqlError(3108, "To restore the master database, the server must be running in single-user mode.");
            // An existing catalog is overwritten without any WITH REPLACE or MOVE option being
            // consulted, unlike SQL Server.
            Server.CloseCatalog(cat);
            DeleteCatalogFiles(cat);
            File.Copy(src, Server.CatalogFile(cat), true);
            long size = new FileInfo(src).Length;
            S.Out.Message(false, 4035, "Processed " + (size / 8192) + " pages for database '" + cat + "', file '" + origin + "' on file 1.", 0);
            S.Out.Message(false, 3014, "RESTORE DATABASE successfully processed " + (size / 8192) + " pages.", 0);
        }

        void CreateLogin(CreateLoginStatement cl)
        {
            string name = cl.Name.Value;
            if (Server.Logins().Contains(name, StringComparer.OrdinalIgnoreCase))
                throw new TsqlError(15025, "The server principal '" + name + "' already exists.");
            string pw = (cl.Source as PasswordCreateLoginSource)?.Password?.Value ?? "";
            Server.ServerExec("INSERT INTO __logins(name, password) VALUES (@p0, @p1)", name, pw);
        }

        void AlterLogin(AlterLoginOptionsStatement al)
        {
            var pw = al.Options.OfType<PasswordAlterPrincipalOption>().FirstOrDefault();
            if (pw != null) Server.ServerExec("UPDATE __logins SET password = @p1 WHERE name = @p0", al.Name.Value, pw.Password.Value);
        }

        void CreateUser(CreateUserStatement cu)
        {
            string name = cu.Name.Value;
            if (Server.ServerQuery("SELECT 1 FROM __users WHERE db = @p0 AND name = @p1", S.Database, name).Count > 0)
                throw new TsqlError(15023, "User, group, or role '" + name + "' already exists in the current database.");
            string login = cu.UserLoginOption?.Identifier?.Value ?? name;
            Server.ServerExec("INSERT INTO __users(db, name, login) VALUES (@p0, @p1, @p2)", S.Database, name, login);
        }
    }

    /// <summary>Result column names and their origin (catalog, table, column) as SQLite reports them.</summary>
    class SqliteDataReaderInfo
    {
        public string[] Names; string[] mSchemas, mTables, mColumns;

        public SqliteDataReaderInfo(SqliteDataReader r)
        {
            int n = r.FieldCount;
            Names = new string[n]; mSchemas = new string[n]; mTables = new string[n]; mColumns = new string[n];
            var schema = r.GetSchemaTable();
            for (int i = 0; i < n; i++)
            {
                Names[i] = r.GetName(i);
                if (schema == null) continue;
                var row = schema.Rows[i];
                mSchemas[i] = row["BaseCatalogName"] as string;
                mTables[i] = row["BaseTableName"] as string;
                mColumns[i] = row["BaseColumnName"] as string;
            }
        }

        public SqlType OriginType(int i, SqliteConnection c, Tr tr)
        {
            if (string.IsNullOrEmpty(mTables[i]) || string.IsNullOrEmpty(mColumns[i])) return null;
            return tr.ColumnType(mSchemas[i] ?? "main", mTables[i], mColumns[i]);
        }
    }
}
