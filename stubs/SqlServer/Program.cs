// Stand-in for Microsoft SQL Server, for the suite's programs and tests: a TDS 7.4 endpoint on
// 127.0.0.1 that System.Data.SqlClient (Mono's) connects to with a SQL login. Every catalog is one
// SQLite file (<name>.mdf) in the data folder; T-SQL is parsed with ScriptDom and translated to
// SQLite (see Engine.cs). Server-level state (logins, users, backup history) lives in master.mdf.
//
// Usage: dotnet SqlServer.dll --port 14330 --data /tmp/sqldata [--backup /tmp/sqlbackup]
//        [--user cobra] [--password cobra] [--login name:password ...]
using System.Net;
using System.Net.Sockets;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    static class Program
    {
        static int Main(string[] args)
        {
            int port = 14330;
            string data = null, backup = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                string v = args[i + 1];
                switch (args[i].TrimStart('-').ToLowerInvariant())
                {
                    case "port": port = int.Parse(v); break;
                    case "data": data = v; break;
                    case "backup": backup = v; break;
                    case "user": Server.AdminUser = v; break;
                    case "password": Server.AdminPassword = v; break;
                    case "login":
                        int c = v.IndexOf(':');
                        Server.ExtraLogins[v.Substring(0, c)] = v.Substring(c + 1);
                        break;
                    default: Console.Error.WriteLine("unknown argument " + args[i]); return 2;
                }
            }
            Server.DataDir = Path.GetFullPath(data ?? Path.Combine(Path.GetTempPath(), "sqlstandin-data"));
            Server.BackupDir = Path.GetFullPath(backup ?? Path.Combine(Server.DataDir, "Backup"));
            Directory.CreateDirectory(Server.DataDir);
            Directory.CreateDirectory(Server.BackupDir);
            Server.Init();
            // Only the loopback address is bound, so clients on other machines cannot connect,
            // whereas SQL Server listens on whichever addresses its network configuration enables.
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + port + ", data " + Server.DataDir + ", backup " + Server.BackupDir);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                var t = new Thread(() => new Session(client).Run()) { IsBackground = true };
                t.Start();
            }
        }
    }

    /// <summary>Server-wide state: catalogs (files in the data folder), logins, backup history.</summary>
    static class Server
    {
        public static string DataDir, BackupDir;
        public static string AdminUser = "cobra", AdminPassword = "cobra";
        public static readonly Dictionary<string, string> ExtraLogins = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public static readonly object Lock = new object();
        public static readonly List<Session> Sessions = new List<Session>();
        static readonly string[] SystemDbs = { "master", "tempdb", "model", "msdb" };

        public static void Init()
        {
            ServerExec(@"CREATE TABLE IF NOT EXISTS __logins(name TEXT PRIMARY KEY COLLATE NOCASE, password TEXT);
                CREATE TABLE IF NOT EXISTS __users(db TEXT COLLATE NOCASE, name TEXT COLLATE NOCASE, login TEXT, PRIMARY KEY(db, name));
                CREATE TABLE IF NOT EXISTS __backups(id INTEGER PRIMARY KEY AUTOINCREMENT, database_name TEXT, name TEXT,
                    backup_start_date TEXT, backup_finish_date TEXT, backup_size REAL, physical_device_name TEXT)");
        }

        public static string CatalogFile(string name) { return Path.Combine(DataDir, name + ".mdf"); }

        /// <summary>Existing catalog's real name (case-insensitive match), or null.</summary>
        public static string FindCatalog(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            // Only master is found among the system databases: Catalogs() filters out tempdb,
            // model and msdb, so a login or connection naming them gets null here and fails, while
            // in SQL Server all four exist.
            if (name.Equals("master", StringComparison.OrdinalIgnoreCase)) return "master";
            return Catalogs().FirstOrDefault(n => n.Equals(name, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>User catalogs, sorted by name.</summary>
        public static List<string> Catalogs()
        {
            return Directory.GetFiles(DataDir, "*.mdf").Select(f => Path.GetFileNameWithoutExtension(f))
                .Where(n => !SystemDbs.Contains(n, StringComparer.OrdinalIgnoreCase))
                .OrderBy(n => n, StringComparer.OrdinalIgnoreCase).ToList();
        }

        /// <summary>(name, database_id) of every database, system ones first.</summary>
        public static List<(string Name, int Id)> Databases()
        {
            // System databases get ids 1 to 4 and user catalogs 5 onward in name order, so
            // creating or dropping a catalog renumbers those after it (with catalogs a and c, c is
            // 6; adding b makes c 7); SQL Server keeps a database_id fixed once assigned.
            var list = SystemDbs.Select((n, i) => (n, i + 1)).ToList();
            var cats = Catalogs();
            for (int i = 0; i < cats.Count; i++) list.Add((cats[i], 5 + i));
            return list;
        }

        public static bool CheckLogin(string user, string password)
        {
            if (user.Equals(AdminUser, StringComparison.OrdinalIgnoreCase)) return password == AdminPassword;
            string pw;
            if (ExtraLogins.TryGetValue(user, out pw)) return pw == password;
            var rows = ServerQuery("SELECT password FROM __logins WHERE name = @p0", user);
            return rows.Count > 0 && (string)rows[0][0] == password;
        }

        public static List<string> Logins()
        {
            var l = new List<string> { AdminUser, "sa" };
            l.AddRange(ExtraLogins.Keys);
            l.AddRange(ServerQuery("SELECT name FROM __logins").Select(r => (string)r[0]));
            return l;
        }

        public static SqliteConnection Open(string file)
        {
            var c = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = file, Pooling = false, DefaultTimeout = 60 }.ToString());
            c.Open();
            Funcs.Register(c, null);
            using (var cmd = c.CreateCommand())
            {
                // With synchronous=OFF, SQLite does not wait for writes to reach the disk, so a
                // committed change can be lost on a crash or power loss, unlike SQL Server, which
                // hardens its log at commit.
                cmd.CommandText = "PRAGMA journal_mode=WAL; PRAGMA synchronous=OFF; PRAGMA cache_size=-200000; PRAGMA foreign_keys=ON;";
                cmd.ExecuteNonQuery();
            }
            return c;
        }

        public static void ServerExec(string sql, params object[] args)
        {
            using (var c = Open(CatalogFile("master")))
            using (var cmd = c.CreateCommand())
            {
                cmd.CommandText = sql;
                for (int i = 0; i < args.Length; i++) cmd.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
                cmd.ExecuteNonQuery();
            }
        }

        public static List<object[]> ServerQuery(string sql, params object[] args)
        {
            using (var c = Open(CatalogFile("master")))
            using (var cmd = c.CreateCommand())
            {
                cmd.CommandText = sql;
                for (int i = 0; i < args.Length; i++) cmd.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
                var rows = new List<object[]>();
                using (var r = cmd.ExecuteReader())
                    while (r.Read())
                    {
                        var row = new object[r.FieldCount];
                        r.GetValues(row);
                        rows.Add(row);
                    }
                return rows;
            }
        }

        /// <summary>Closes every session's SQLite connection to a catalog (before DROP / RESTORE).</summary>
        public static void CloseCatalog(string name)
        {
            List<Session> list;
            lock (Lock) list = Sessions.ToList();
            foreach (var s in list) s.CloseCatalog(name);
            SqliteConnection.ClearAllPools();
        }

        /// <summary>
        /// Maps a path as a Windows program names it (backslashes, drive letters) onto this machine:
        /// relative names go into <paramref name="baseDir"/>, and so does a path whose folder does not exist.
        /// </summary>
        public static string MapPath(string path, string baseDir)
        {
            string p = path.Replace('\\', '/');
            if (p.Length >= 2 && char.IsLetter(p[0]) && p[1] == ':') p = p.Substring(2);
            string name = Path.GetFileName(p);
            if (!p.StartsWith("/")) return Path.Combine(baseDir, p.TrimStart('/'));
            string dir = Path.GetDirectoryName(p);
            if (dir != null && Directory.Exists(dir)) return Path.GetFullPath(p);
            return Path.Combine(baseDir, name);
        }
    }
}
