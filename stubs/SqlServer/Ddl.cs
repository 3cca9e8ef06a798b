// DDL of the SQL Server stand-in (CREATE/ALTER/DROP TABLE, INDEX, VIEW), the system views
// (sys.*, INFORMATION_SCHEMA.*, msdb backup history) and AFTER triggers.
using System.Globalization;
using System.Text;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn
{
    partial class Engine
    {
        /// <summary>The declared SQLite type: dates and GUIDs get TEXT affinity ("datetime text") so values stay as written.</summary>
        static string DeclType(string type)
        {
            var t = SqlType.Parse(type);
            return t.IsDate || t.Name == "uniqueidentifier" ? type + " text" : type;
        }

        static bool IsTextType(string decl) { return decl.Contains("char") || decl.Contains("text") || decl == "sysname" || decl == "uniqueidentifier" || decl == "xml"; }

        string ColumnDef(ColumnDefinition col, bool identity, ScalarExpression extraDefault, Tr tr)
        {
            string name = Tr.Q(col.ColumnIdentifier.Value);
            if (col.ComputedColumnExpression != null) return name + " AS (" + tr.Sql(col.ComputedColumnExpression) + ")";
            string type = TypeText(col.DataType);
            if (identity) return name + " INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL";
            var sb = new StringBuilder(name + " " + DeclType(type));
            string refs = "";
            foreach (var c in col.Constraints)
            {
                if (c is NullableConstraintDefinition nc && !nc.Nullable) sb.Append(" NOT NULL");
                else if (c is UniqueConstraintDefinition uc) sb.Append(uc.IsPrimaryKey ? " PRIMARY KEY" : " UNIQUE");
                else if (c is ForeignKeyConstraintDefinition fk) refs = FkClause(fk);
            }
            var def = col.DefaultConstraint?.Expression ?? extraDefault;
            if (def != null) sb.Append(" DEFAULT (" + tr.Sql(def) + ")");
            else if (IsRowVersion(type)) sb.Append(" DEFAULT (tsql_rowversion())");
            if (IsTextType(type)) sb.Append(" COLLATE CI");
            return sb.Append(refs).ToString();
        }

        static bool IsRowVersion(string type) { return type == "timestamp" || type == "rowversion"; }

        /// <summary>REFERENCES clause of a FOREIGN KEY (SQLite enforces it: PRAGMA foreign_keys is on for every connection).</summary>
        static string FkClause(ForeignKeyConstraintDefinition fk)
        {
            string s = " REFERENCES " + Tr.Q(fk.ReferenceTableName.BaseIdentifier.Value);
            if (fk.ReferencedTableColumns.Count > 0) s += " (" + string.Join(", ", fk.ReferencedTableColumns.Select(c => Tr.Q(c.Value))) + ")";
            return s + FkAction("DELETE", fk.DeleteAction) + FkAction("UPDATE", fk.UpdateAction);
        }

        static string FkAction(string on, DeleteUpdateAction a)
        {
            return a == DeleteUpdateAction.Cascade ? " ON " + on + " CASCADE" : a == DeleteUpdateAction.SetNull ? " ON " + on + " SET NULL"
                : a == DeleteUpdateAction.SetDefault ? " ON " + on + " SET DEFAULT" : "";
        }

        static string TableFk(ForeignKeyConstraintDefinition fk)
        {
            return "FOREIGN KEY (" + string.Join(", ", fk.Columns.Select(c => Tr.Q(c.Value))) + ")" + FkClause(fk);
        }

        /// <summary>timestamp / rowversion: a new value on every UPDATE (the INSERT default gives the first one).</summary>
        void RowVersionTrigger(string table, string column)
        {
            NonQuery("CREATE TRIGGER IF NOT EXISTS " + Tr.Q("__rv_" + table + "_" + column) + " AFTER UPDATE ON " + Tr.Q(table) + " FOR EACH ROW BEGIN UPDATE "
                + Tr.Q(table) + " SET " + Tr.Q(column) + " = tsql_rowversion() WHERE rowid = NEW.rowid; END", null);
        }

        static List<string> ConstraintColumns(UniqueConstraintDefinition u)
        {
            return u.Columns.Select(c => c.Column.MultiPartIdentifier.Identifiers.Last().Value).ToList();
        }

        void CreateTable(CreateTableStatement ct)
        {
            string table = ct.SchemaObjectName.BaseIdentifier.Value;
            var def = ct.Definition;
            var tr = new Tr(this);
            var identity = def.ColumnDefinitions.FirstOrDefault(c => c.IdentityOptions != null);
            var defaults = def.TableConstraints.OfType<DefaultConstraintDefinition>().Where(d => d.Column != null)
                .ToDictionary(d => d.Column.Value, d => d.Expression, StringComparer.OrdinalIgnoreCase);
            var parts = new List<string>();
            foreach (var col in def.ColumnDefinitions)
            {
                ScalarExpression extra;
                defaults.TryGetValue(col.ColumnIdentifier.Value, out extra);
                parts.Add(ColumnDef(col, col == identity, extra, tr));
            }
            foreach (var u in def.TableConstraints.OfType<UniqueConstraintDefinition>())
            {
                var cols = ConstraintColumns(u);
                if (identity != null && cols.Count == 1 && cols[0].Equals(identity.ColumnIdentifier.Value, StringComparison.OrdinalIgnoreCase)) continue;
                parts.Add((u.IsPrimaryKey && identity == null ? "PRIMARY KEY" : "UNIQUE") + " (" + string.Join(", ", cols.Select(Tr.Q)) + ")");
            }
            parts.AddRange(def.TableConstraints.OfType<ForeignKeyConstraintDefinition>().Select(TableFk));
            bool temp = table.StartsWith("#");
            NonQuery("CREATE " + (temp ? "TEMP " : "") + "TABLE " + Tr.Q(table) + " (\n  " + string.Join(",\n  ", parts) + "\n)", tr);
            // A # table gets no rowversion trigger here, so its rowversion value stays as
            // inserted; SQL Server gives a new value on every UPDATE, temp tables included.
            if (!temp)
                foreach (var col in def.ColumnDefinitions.Where(c => IsRowVersion(TypeText(c.DataType))))
                    RowVersionTrigger(table, col.ColumnIdentifier.Value);
            // Only the seed is read, so rows are always numbered in steps of 1; SQL Server uses
            // the declared IDENTITY increment as well.
            if (identity?.IdentityOptions?.IdentitySeed != null)
            {
                long seed = Convert.ToInt64(Funcs.ToNumber(Eval(identity.IdentityOptions.IdentitySeed)), Inv);
                if (seed != 1) NonQuery("INSERT INTO sqlite_sequence(name, seq) VALUES ('" + table.Replace("'", "''") + "', " + (seed - 1) + ")", null);
            }
        }

        string TableSql(string table)
        {
            using (var cmd = Command("SELECT sql FROM sqlite_master WHERE type = 'table' AND name = @t COLLATE NOCASE", null))
            {
                cmd.Parameters.AddWithValue("@t", table);
                var sql = cmd.ExecuteScalar() as string;
                if (sql == null) throw new TsqlError(4902, "Cannot find the object \"" + table + "\" because it does not exist or you do not have permissions.");
                return sql;
            }
        }

        /// <summary>Top-level comma-separated elements inside the outer parentheses of a CREATE TABLE text.</summary>
        static List<(int Start, int End)> Elements(string sql)
        {
            var list = new List<(int, int)>();
            int depth = 0, start = -1;
            char quote = '\0';
            for (int i = 0; i < sql.Length; i++)
            {
                char ch = sql[i];
                if (quote != '\0') { if (ch == quote) quote = '\0'; continue; }
                if (ch == '\'' || ch == '"' || ch == '`') { quote = ch; continue; }
                if (ch == '[') { quote = ']'; continue; }
                if (ch == '(') { if (depth++ == 0) start = i + 1; }
                else if (ch == ')') { if (--depth == 0) { list.Add((start, i)); break; } }
                else if (ch == ',' && depth == 1) { list.Add((start, i)); start = i + 1; }
            }
            return list;
        }

        /// <summary>Rewrites the stored definition of one column (SQLite keeps the CREATE TABLE text; the data format does not change).</summary>
        void PatchColumn(string table, string column, Func<string, string> change)
        {
            string sql = TableSql(table);
            foreach (var el in Elements(sql))
            {
                string text = sql.Substring(el.Start, el.End - el.Start);
                string t = text.TrimStart();
                string first = t.StartsWith("\"") ? t.Substring(1, t.IndexOf('"', 1) - 1) : t.Split(' ', '\n', '\t')[0];
                if (!first.Equals(column, StringComparison.OrdinalIgnoreCase)) continue;
                WriteTableSql(table, sql.Substring(0, el.Start) + change(text) + sql.Substring(el.End));
                return;
            }
            throw new TsqlError(4924, "ALTER TABLE ALTER COLUMN failed because column '" + column + "' does not exist in table '" + table + "'.");
        }

        /// <summary>Replaces a table's stored CREATE TABLE text (SQLite keeps the schema as that text).</summary>
        void WriteTableSql(string table, string updated)
        {
            var c = S.Conn();
            long version;
            using (var cmd = c.CreateCommand()) { cmd.CommandText = "PRAGMA schema_version"; version = (long)cmd.ExecuteScalar(); }
            using (var cmd = c.CreateCommand())
            {
                cmd.CommandText = "PRAGMA writable_schema = ON; UPDATE sqlite_master SET sql = @s WHERE type = 'table' AND name = @t COLLATE NOCASE; PRAGMA schema_version = " + (version + 1) + "; PRAGMA writable_schema = OFF;";
                cmd.Parameters.AddWithValue("@s", updated);
                cmd.Parameters.AddWithValue("@t", table);
                cmd.ExecuteNonQuery();
            }
        }

        static string StripDefault(string def)
        {
            int p = def.IndexOf(" DEFAULT (", StringComparison.Ordinal);
            if (p < 0) return def;
            int depth = 0, i = p + 9;
            for (; i < def.Length; i++)
            {
                if (def[i] == '(') depth++;
                else if (def[i] == ')' && --depth == 0) break;
            }
            return def.Substring(0, p) + def.Substring(Math.Min(i + 1, def.Length));
        }

        void SetDefault(string table, string column, ScalarExpression expr)
        {
            string sql = new Tr(this).Sql(expr);
            PatchColumn(table, column, def =>
            {
                def = StripDefault(def);
                int collate = def.IndexOf(" COLLATE ", StringComparison.Ordinal);
                string clause = " DEFAULT (" + sql + ")";
                return collate >= 0 ? def.Insert(collate, clause) : def + clause;
            });
        }

        void AlterAdd(AlterTableAddTableElementStatement a)
        {
            string table = a.SchemaObjectName.BaseIdentifier.Value;
            var def = a.Definition;
            foreach (var col in def.ColumnDefinitions)
            {
                var tr = new Tr(this);
                string full = ColumnDef(col, false, null, tr);
                try { NonQuery("ALTER TABLE " + Tr.Q(table) + " ADD COLUMN " + full, tr); }
                catch (SqliteException)
                {
                    // SQLite refuses NOT NULL without a constant default, and non-constant defaults:
                    // add the plain column, fill it with the default, then record the default.
                    string type = TypeText(col.DataType);
                    NonQuery("ALTER TABLE " + Tr.Q(table) + " ADD COLUMN " + Tr.Q(col.ColumnIdentifier.Value) + " " + DeclType(type) + (IsTextType(type) ? " COLLATE CI" : ""), null);
                    if (col.DefaultConstraint != null)
                    {
                        var tr2 = new Tr(this);
                        NonQuery("UPDATE " + Tr.Q(table) + " SET " + Tr.Q(col.ColumnIdentifier.Value) + " = " + tr2.Sql(col.DefaultConstraint.Expression), tr2);
                        SetDefault(table, col.ColumnIdentifier.Value, col.DefaultConstraint.Expression);
                    }
                    else if (IsRowVersion(type))
                    {
                        NonQuery("UPDATE " + Tr.Q(table) + " SET " + Tr.Q(col.ColumnIdentifier.Value) + " = tsql_rowversion()", null);
                        PatchColumn(table, col.ColumnIdentifier.Value, d => d + " DEFAULT (tsql_rowversion())");
                    }
                }
                if (IsRowVersion(TypeText(col.DataType))) RowVersionTrigger(table, col.ColumnIdentifier.Value);
            }
            foreach (var c in def.TableConstraints)
            {
                if (c is DefaultConstraintDefinition d && d.Column != null) SetDefault(table, d.Column.Value, d.Expression);
                else if (c is ForeignKeyConstraintDefinition fk)
                {
                    string sql = TableSql(table);
                    int end = sql.LastIndexOf(')');
                    WriteTableSql(table, sql.Substring(0, end).TrimEnd() + ",\n  " + TableFk(fk) + "\n" + sql.Substring(end));
                }
                else if (c is UniqueConstraintDefinition u)
                {
                    var cols = ConstraintColumns(u);
                    if (cols.Count == 1 && (TableSql(table).IndexOf(Tr.Q(cols[0]) + " INTEGER PRIMARY KEY", StringComparison.OrdinalIgnoreCase) >= 0)) continue;
                    string name = u.ConstraintIdentifier?.Value ?? ("UQ_" + table + "_" + string.Join("_", cols));
                    NonQuery("CREATE UNIQUE INDEX IF NOT EXISTS " + Tr.Q(name) + " ON " + Tr.Q(table) + " (" + string.Join(", ", cols.Select(Tr.Q)) + ")", null);
                }
            }
        }

        void AlterColumn(AlterTableAlterColumnStatement a)
        {
            if (a.DataType == null) return;
            string table = a.SchemaObjectName.BaseIdentifier.Value, column = a.ColumnIdentifier.Value;
            string type = TypeText(a.DataType);
            PatchColumn(table, column, def =>
            {
                if (def.Contains("PRIMARY KEY AUTOINCREMENT")) return def;
                string stripped = StripDefault(def);
                string keep = stripped.Length < def.Length ? def.Substring(def.IndexOf(" DEFAULT (", StringComparison.Ordinal), def.Length - stripped.Length) : "";
                int refs = def.IndexOf(" REFERENCES ", StringComparison.Ordinal);
                return "\n  " + Tr.Q(column) + " " + DeclType(type) + (a.AlterTableAlterColumnOption == AlterTableAlterColumnOption.NotNull ? " NOT NULL" : "") + keep + (IsTextType(type) ? " COLLATE CI" : "")
                    + (refs >= 0 ? def.Substring(refs) : "");
            });
        }

        void AlterDrop(AlterTableDropTableElementStatement a)
        {
            string table = a.SchemaObjectName.BaseIdentifier.Value;
            foreach (var el in a.AlterTableDropTableElements)
            {
                // A non-column element is dropped only as an index of that name, so a FOREIGN KEY
                // or DEFAULT constraint stays in the table definition; SQL Server removes the
                // constraint.
                if (el.TableElementType == TableElementType.Column)
                    NonQuery("ALTER TABLE " + Tr.Q(table) + " DROP COLUMN " + Tr.Q(el.Name.Value), null);
                else if (el.Name != null)
                    NonQuery("DROP INDEX IF EXISTS " + Tr.Q(el.Name.Value), null);
            }
        }

        void CreateIndex(CreateIndexStatement ci)
        {
            // INCLUDE columns and a filter predicate are not carried over, so a filtered UNIQUE
            // index checks every row here; SQL Server checks only the rows that match the filter.
            var cols = ci.Columns.Select(c => Tr.Q(c.Column.MultiPartIdentifier.Identifiers.Last().Value) + (c.SortOrder == SortOrder.Descending ? " DESC" : ""));
            NonQuery("CREATE " + (ci.Unique ? "UNIQUE " : "") + "INDEX IF NOT EXISTS " + Tr.Q(ci.Name.Value) + " ON " + Tr.Q(ci.OnName.BaseIdentifier.Value) + " (" + string.Join(", ", cols) + ")", null);
        }

        void DropIndex(DropIndexStatement di)
        {
            foreach (var cl in di.DropIndexClauses)
            {
                string name = cl is DropIndexClause d ? d.Index.Value : ((BackwardsCompatibleDropIndexClause)cl).Index.BaseIdentifier.Value;
                NonQuery("DROP INDEX " + (di.IsIfExists ? "IF EXISTS " : "") + Tr.Q(name), null);
            }
        }

        void DropObjects(IList<SchemaObjectName> names, bool ifExists, string kind)
        {
            foreach (var n in names)
            {
                string b = n.BaseIdentifier.Value;
                try { NonQuery("DROP " + kind + " " + (ifExists ? "IF EXISTS " : "") + Tr.Q(b), null); }
                catch (SqliteException e) when (e.Message.Contains("no such"))
                {
                    throw new TsqlError(3701, "Cannot drop the " + kind.ToLowerInvariant() + " '" + b + "', because it does not exist or you do not have permission.", 11);
                }
            }
        }

        void CreateView(ViewStatementBody vb)
        {
            string name = vb.SchemaObjectName.BaseIdentifier.Value;
            if (!(vb is CreateViewStatement)) NonQuery("DROP VIEW IF EXISTS " + Tr.Q(name), null);
            var tr = new Tr(this);
            string cols = vb.Columns.Count > 0 ? " (" + string.Join(", ", vb.Columns.Select(c => Tr.Q(c.Value))) + ")" : "";
            NonQuery("CREATE VIEW " + Tr.Q(name) + cols + " AS " + tr.Sql(vb.SelectStatement), null);
        }
    }

    /// <summary>System views and tables, made as TEMP tables on the connection just before a statement reads them.</summary>
    static class Virtual
    {
        const string Files = "fileid int, file_id int, name nvarchar(128), filename nvarchar(260), physical_name nvarchar(260), size int, type_desc nvarchar(60), type tinyint";
        const string Principals = "name nvarchar(128), type char(1), type_desc nvarchar(60), principal_id int, uid int, loginname nvarchar(128)";

        static readonly Dictionary<string, string> Defs = new Dictionary<string, string>
        {
            ["sys_databases"] = "name nvarchar(128), database_id int, dbid int, recovery_model_desc nvarchar(60), state_desc nvarchar(60), collation_name nvarchar(128), create_date datetime, crdate datetime, filename nvarchar(260)",
            ["sys_master_files"] = "database_id int, dbid int, file_id int, fileid int, name nvarchar(128), physical_name nvarchar(260), filename nvarchar(260), type_desc nvarchar(60), type tinyint, size int",
            ["sys_database_files"] = Files,
            ["sys_server_principals"] = Principals,
            ["sys_database_principals"] = Principals,
            ["is_tables"] = "TABLE_CATALOG nvarchar(128), TABLE_SCHEMA nvarchar(128), TABLE_NAME nvarchar(128), TABLE_TYPE varchar(10)",
            ["msdb_backupset"] = "backup_set_id int, media_set_id int, database_name nvarchar(128), name nvarchar(128), backup_start_date datetime, backup_finish_date datetime, backup_size float, type char(1), is_copy_only bit",
            ["msdb_backupmediaset"] = "media_set_id int, name nvarchar(128)",
            ["msdb_backupmediafamily"] = "media_set_id int, family_sequence_number tinyint, physical_device_name nvarchar(260), device_type tinyint",
        };

        static readonly Dictionary<string, string> Aliases = new Dictionary<string, string>
        {
            ["sys_sysfiles"] = "sys_database_files", ["sys_sql_logins"] = "sys_server_principals",
        };

        static readonly string[] Legacy = { "sysfiles" };

        /// <summary>Makes the temp table for a system view name; null when the name is an ordinary table.</summary>
        public static string Create(Engine e, Tr tr, SchemaObjectName so)
        {
            string db = so.DatabaseIdentifier?.Value?.ToLowerInvariant(), sch = so.SchemaIdentifier?.Value?.ToLowerInvariant(), b = so.BaseIdentifier.Value.ToLowerInvariant();
            string key;
            if (sch == "information_schema") key = "is_" + b;
            else if (sch == "sys") key = "sys_" + b;
            else if (db == "msdb" && Defs.ContainsKey("msdb_" + b)) key = "msdb_" + b;
            else if (Legacy.Contains(b) && (sch == null || sch == "dbo")) key = "sys_" + b;
            else return null;
            string def;
            string baseKey = Aliases.TryGetValue(key, out def) ? def : key;
            if (!Defs.TryGetValue(baseKey, out def)) throw new TsqlError(208, "Invalid object name '" + string.Join(".", so.Identifiers.Select(i => i.Value)) + "'.");
            var rows = Rows(e, key);
            string tname = "v_" + key;
            var c = e.S.Conn();
            var cols = def.Split(',').Select(x => x.Trim()).ToList();
            string ddl = string.Join(", ", cols.Select(x => x.Contains("char") ? x + " COLLATE CI" : x));
            using (var cmd = c.CreateCommand())
            {
                cmd.CommandText = "DROP TABLE IF EXISTS temp." + Tr.Q(tname) + "; CREATE TEMP TABLE " + Tr.Q(tname) + " (" + ddl + ")";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "INSERT INTO temp." + Tr.Q(tname) + " VALUES (" + string.Join(", ", cols.Select((x, i) => "@p" + i)) + ")";
                foreach (var row in rows)
                {
                    cmd.Parameters.Clear();
                    for (int i = 0; i < cols.Count; i++) cmd.Parameters.AddWithValue("@p" + i, i < row.Length ? Funcs.ToSqlite(row[i]) : DBNull.Value);
                    cmd.ExecuteNonQuery();
                }
            }
            return tname;
        }

        static int Pages(string file) { return File.Exists(file) ? (int)Math.Max(1, (new FileInfo(file).Length + (File.Exists(file + "-wal") ? new FileInfo(file + "-wal").Length : 0)) / 8192) : 0; }

        static List<object[]> Query(SqliteConnection c, string sql)
        {
            var rows = new List<object[]>();
            using (var cmd = c.CreateCommand())
            {
                cmd.CommandText = sql;
                using (var r = cmd.ExecuteReader())
                    while (r.Read()) { var row = new object[r.FieldCount]; r.GetValues(row); rows.Add(row); }
            }
            return rows;
        }

        static List<object[]> Rows(Engine e, string key)
        {
            var c = e.S.Conn();
            string cur = e.S.Database;
            var rows = new List<object[]>();
            switch (key)
            {
                case "sys_databases":
                    foreach (var d in Server.Databases())
                    {
                        string f = Server.CatalogFile(d.Name);
                        var created = File.Exists(f) ? File.GetCreationTime(f) : DateTime.Now;
                        // Every database shows the SIMPLE recovery model, ONLINE state and one
                        // fixed collation; SQL Server reports each database's own settings.
                        rows.Add(new object[] { d.Name, d.Id, d.Id, "SIMPLE", "ONLINE", "SQL_Latin1_General_CP1_CI_AS", created, created, f });
                    }
                    break;
                case "sys_master_files":
                    foreach (var d in Server.Databases())
                    {
                        string f = Server.CatalogFile(d.Name), log = Path.Combine(Server.DataDir, d.Name + "_log.ldf");
                        rows.Add(new object[] { d.Id, d.Id, 1, 1, d.Name, f, f, "ROWS", 0, Pages(f) });
                        // The log file always shows size 0 and is not checked on disk; SQL Server
                        // gives its actual size.
                        rows.Add(new object[] { d.Id, d.Id, 2, 2, d.Name + "_log", log, log, "LOG", 1, 0 });
                    }
                    break;
                case "sys_database_files": case "sys_sysfiles":
                    {
                        string f = Server.CatalogFile(cur), log = Path.Combine(Server.DataDir, cur + "_log.ldf");
                        rows.Add(new object[] { 1, 1, cur, f, f, Pages(f), "ROWS", 0 });
                        rows.Add(new object[] { 2, 2, cur + "_log", log, log, 0, "LOG", 1 });
                        break;
                    }
                case "sys_server_principals": case "sys_sql_logins":
                    {
                        int id = 1;
                        foreach (var l in Server.Logins().Distinct(StringComparer.OrdinalIgnoreCase)) rows.Add(new object[] { l, "S", "SQL_LOGIN", id, id++, l });
                        break;
                    }
                case "sys_database_principals":
                    {
                        rows.Add(new object[] { "dbo", "S", "SQL_USER", 1, 1, Server.AdminUser });
                        rows.Add(new object[] { "guest", "S", "SQL_USER", 2, 2, null });
                        rows.Add(new object[] { "public", "R", "DATABASE_ROLE", 0, 0, null });
                        rows.Add(new object[] { "db_owner", "R", "DATABASE_ROLE", 16384, 16384, null });
                        int id = 5;
                        foreach (var u in Server.ServerQuery("SELECT name, login FROM __users WHERE db = @p0", cur)) rows.Add(new object[] { u[0], "S", "SQL_USER", id, id++, u[1] });
                        break;
                    }
                case "is_tables":
                    foreach (var r in Query(c, "SELECT name, type FROM sqlite_master WHERE type IN ('table', 'view') AND name NOT LIKE 'sqlite!_%' ESCAPE '!' AND name NOT LIKE '!_!_%' ESCAPE '!'"))
                        rows.Add(new object[] { cur, "dbo", r[0], (string)r[1] == "table" ? "BASE TABLE" : "VIEW" });
                    break;
                case "msdb_backupset":
                    foreach (var r in Server.ServerQuery("SELECT id, database_name, name, backup_start_date, backup_finish_date, backup_size FROM __backups"))
                        rows.Add(new object[] { r[0], r[0], r[1], r[2], r[3], r[4], r[5], "D", false });
                    break;
                case "msdb_backupmediaset":
                    foreach (var r in Server.ServerQuery("SELECT id, name FROM __backups")) rows.Add(new object[] { r[0], r[1] });
                    break;
                case "msdb_backupmediafamily":
                    foreach (var r in Server.ServerQuery("SELECT id, physical_device_name FROM __backups")) rows.Add(new object[] { r[0], 1, r[1], 2 });
                    break;
            }
            return rows;
        }
    }

    /// <summary>AFTER / FOR triggers stored by CREATE TRIGGER, run after the DML with inserted / deleted as TEMP tables.</summary>
    class Triggers
    {
        Engine mE; string mTable; List<TriggerStatementBody> mBodies; string mIds; long mMaxRowId; bool mInsert;

        public static Triggers Before(Engine e, TSqlStatement st, string table, Tr tr)
        {
            if (!e.HasObjectsTable()) return null;
            var defs = new List<string>();
            using (var cmd = e.Command("SELECT definition FROM __tsql_objects WHERE xtype = 'TR' AND parent = @t", null))
            {
                cmd.Parameters.AddWithValue("@t", table);
                using (var r = cmd.ExecuteReader()) while (r.Read()) defs.Add(r.GetString(0));
            }
            if (defs.Count == 0) return null;
            var action = st is InsertStatement ? TriggerActionType.Insert : st is UpdateStatement ? TriggerActionType.Update : TriggerActionType.Delete;
            var bodies = defs.Select(d => Engine.Parse(d).Batches[0].Statements.OfType<TriggerStatementBody>().First())
                .Where(b => b.TriggerType != TriggerType.InsteadOf && b.TriggerActions.Any(a => a.TriggerActionType == action)).ToList();
            if (bodies.Count == 0) return null;
            var t = new Triggers { mE = e, mTable = table, mBodies = bodies, mInsert = action == TriggerActionType.Insert };
            using (var cmd = e.Command("SELECT ifnull(max(rowid), 0) FROM " + Tr.Q(table), null)) t.mMaxRowId = (long)cmd.ExecuteScalar();
            t.mId = System.Threading.Interlocked.Increment(ref sNext);
            if (!t.mInsert)
            {
                var where = st is UpdateStatement u ? u.UpdateSpecification.WhereClause : ((DeleteStatement)st).DeleteSpecification.WhereClause;
                string cond = where == null ? "" : " " + tr.Emit(where);
                var ids = new List<long>();
                using (var cmd = e.Command("SELECT rowid FROM " + Tr.Q(table) + cond, tr))
                using (var r = cmd.ExecuteReader()) while (r.Read()) ids.Add(r.GetInt64(0));
                t.mIds = string.Join(",", ids);
                e.CommandText("CREATE TEMP TABLE " + t.Name("del") + " AS SELECT * FROM " + Tr.Q(table) + " WHERE rowid IN (" + t.mIds + ")");
            }
            return t;
        }

        static int sNext;
        int mId;
        string Name(string kind) { return "__trg_" + kind + mId; }

        bool Exists(string name)
        {
            using (var cmd = mE.Command("SELECT count(*) FROM sqlite_temp_master WHERE name = '" + name + "'", null)) return (long)cmd.ExecuteScalar() > 0;
        }

        public void After(int count)
        {
            // a trigger fired from another trigger's body: the outer inserted / deleted are put aside meanwhile
            bool nested = Exists("inserted");
            if (nested) mE.CommandText("ALTER TABLE temp.inserted RENAME TO " + Name("oi") + "; ALTER TABLE temp.deleted RENAME TO " + Name("od"));
            if (mInsert) mE.CommandText("CREATE TEMP TABLE deleted AS SELECT * FROM " + Tr.Q(mTable) + " WHERE 0");
            else mE.CommandText("ALTER TABLE temp." + Name("del") + " RENAME TO deleted");
            string filter = mInsert ? "rowid > " + mMaxRowId : "rowid IN (" + mIds + ")";
            mE.CommandText("CREATE TEMP TABLE inserted AS SELECT * FROM " + Tr.Q(mTable) + " WHERE " + filter);
            try
            {
                foreach (var b in mBodies)
                    new Engine(mE.S, new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase), true).RunTrigger(b);
            }
            finally
            {
                mE.CommandText("DROP TABLE IF EXISTS temp.inserted; DROP TABLE IF EXISTS temp.deleted;");
                if (nested) mE.CommandText("ALTER TABLE temp." + Name("oi") + " RENAME TO inserted; ALTER TABLE temp." + Name("od") + " RENAME TO deleted");
            }
        }
    }

    partial class Engine
    {
        public void CommandText(string sql) { NonQuery(sql, null); }

        public void RunTrigger(TriggerStatementBody b)
        {
            // trigger output (row counts) is not sent to the client
            var saved = S.Out;
            S.Out = new TokenWriter();
            try { ExecList(b.StatementList.Statements); }
            finally { S.Out = saved; }
        }
    }
}
