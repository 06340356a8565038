// Stands in for Microsoft SQL Server in tests (a test double: TDS front end over SQLite).
// Program.cs: command line, the listener, and the catalogs (one SQLite file per catalog).
//   dotnet SqlServer.dll --port 14330 --data <dataDir> --schema <schemaDir> [--parent <pid>]
//   With --parent it ends when that process has ended, however it ended (the tests' host).
using System.Net;
using System.Net.Sockets;
using Microsoft.Data.Sqlite;

namespace SqlServerStub;

static class Program
{
    static int Main(string[] args)
    {
        int port = 14330, parent = 0; string data = "data", schema = "schema";
        for (int i = 0; i + 1 < args.Length; i += 2)
            switch (args[i])
            {
                case "--port": port = int.Parse(args[i + 1]); break;
                case "--data": data = args[i + 1]; break;
                case "--schema": schema = args[i + 1]; break;
                case "--parent": parent = int.Parse(args[i + 1]); break;
                default: Console.Error.WriteLine($"unknown option {args[i]}"); return 2;
            }
        if (parent > 0)
            new Thread(() => { while (Alive(parent)) Thread.Sleep(500); Environment.Exit(0); }) { IsBackground = true }.Start();
        Catalogs.Init(data, schema);
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{port} (data {Path.GetFullPath(data)}, schema {Path.GetFullPath(schema)})");
        int spid = 50;
        while (true)
        {
            var client = listener.AcceptTcpClient();
            var session = new Session(client, Interlocked.Increment(ref spid));
            new Thread(session.Run) { IsBackground = true }.Start();
        }
    }

    static bool Alive(int pid)
    {
        try { using var p = System.Diagnostics.Process.GetProcessById(pid); return !p.HasExited; }
        catch (ArgumentException) { return false; }
    }
}

/// <summary>Catalog name -> SQLite file, created from schemaDir/Name.sql the first time it is used.</summary>
static class Catalogs
{
    static string dataDir, schemaDir;
    static readonly object createLock = new();

    public static void Init(string data, string schema)
    {
        dataDir = Path.GetFullPath(data); schemaDir = Path.GetFullPath(schema);
        Directory.CreateDirectory(dataDir);
    }

    /// <summary>Catalog names that have a schema file, spelled as the file is.</summary>
    public static List<string> Names() =>
        Directory.Exists(schemaDir) ? Directory.GetFiles(schemaDir, "*.sql").Select(Path.GetFileNameWithoutExtension).ToList() : new();

    public static string Find(string name) => Names().FirstOrDefault(n => n.Equals(name, StringComparison.OrdinalIgnoreCase));

    static readonly HashSet<string> ensured = new();

    /// <summary>The catalog's file, made from its schema when missing; once a run, tables the schema gained since are added.</summary>
    static string Ensure(string name)
    {
        var path = Path.Combine(dataDir, name + ".db");
        lock (createLock)
        {
            if (!ensured.Add(name)) return path;
            bool exists = File.Exists(path);
            var tmp = exists ? path : path + ".tmp";
            if (!exists) File.Delete(tmp);
            using (var c = new SqliteConnection($"Data Source={tmp};Pooling=False"))
            {
                c.Open();
                AddFunctions(c);
                Exec(c, "PRAGMA journal_mode=WAL");
                using var tx = c.BeginTransaction();
                foreach (var sql in SqlTranslator.TranslateSchema(File.ReadAllText(Path.Combine(schemaDir, name + ".sql"))))
                {
                    if (IsView(sql)) continue;   // made on each connection, see Open
                    if (exists && Starts(sql, "INSERT")) continue;   // the schema's rows go only into a new file
                    try { Exec(c, exists ? System.Text.RegularExpressions.Regex.Replace(sql, @"^\s*CREATE\s+TABLE\s", "CREATE TABLE IF NOT EXISTS ", System.Text.RegularExpressions.RegexOptions.IgnoreCase) : sql, tx); }
                    catch (SqliteException e) { Console.Error.WriteLine($"schema {name}: {e.Message}\n  in: {sql}"); }
                }
                tx.Commit();
            }
            if (!exists) File.Move(tmp, path);
            return path;
        }
    }

    static void Exec(SqliteConnection c, string sql, SqliteTransaction tx = null)
    {
        using var cmd = c.CreateCommand(); cmd.CommandText = sql; cmd.Transaction = tx; cmd.ExecuteNonQuery();
    }

    static void AddFunctions(SqliteConnection c)
    {
        c.CreateFunction("getdate", () => DateTime.Now.ToString(SqlTranslator.DateFormat), isDeterministic: false);
        // Text columns (COLLATE NOCASE) compare as SQL Server's default collation does: without regard
        // to case or trailing blanks. This replaces SQLite's own NOCASE on the connection.
        c.CreateCollation("NOCASE", (x, y) => string.Compare(x.TrimEnd(' '), y.TrimEnd(' '), StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>Opens the catalog's file as main with every other catalog attached under its own name; null if there is none.</summary>
    public static SqliteConnection Open(string catalog, out string properName)
    {
        var own = properName = Find(catalog);
        if (own == null) return null;
        // Default Timeout: how long a statement waits for another connection's write lock, below the client's 30 s
        var c = new SqliteConnection($"Data Source={Ensure(own)};Pooling=False;Default Timeout=20");
        c.Open();
        AddFunctions(c);
        foreach (var other in Names().Where(n => n != own))
            Exec(c, $"ATTACH DATABASE '{Ensure(other).Replace("'", "''")}' AS [{other}]");
        // SQLite keeps no view that reads another database's tables, so the catalog's views are
        // made for the connection, once every catalog is attached.
        foreach (var sql in SqlTranslator.TranslateSchema(File.ReadAllText(Path.Combine(schemaDir, own + ".sql"))).Where(IsView))
            Exec(c, CreateView.Replace(sql, "CREATE TEMP VIEW ", 1));
        return c;
    }

    static readonly System.Text.RegularExpressions.Regex CreateView = new(@"\bCREATE\s+VIEW\s", System.Text.RegularExpressions.RegexOptions.IgnoreCase);

    /// <summary>A CREATE VIEW statement, after any comments.</summary>
    static bool IsView(string sql) => Starts(sql, @"CREATE\s+VIEW");

    /// <summary>The statement begins with these words, after any comments.</summary>
    static bool Starts(string sql, string words) =>
        System.Text.RegularExpressions.Regex.IsMatch(sql, @"^(\s*--[^\n]*\n|\s*/\*.*?\*/)*\s*" + words + @"\s",
            System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Singleline);
}
