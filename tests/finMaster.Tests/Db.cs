/*
 * Starts the database server process on first use and opens a fresh, unpooled connection for each
 * call. Start refuses a port that already answers, launches the newest SqlServer.dll build found
 * under Root with a new temp data folder and the schema folder, and waits for the port to accept
 * connections. Exec and Query bind args to @p0, @p1 and so on, sending null as DBNull.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;

/// <summary>
/// The SQL Server stand-in of the tests, on the port of the tests' App.config, with a fresh data
/// folder; and plain SQL against it to arrange and read back.
/// </summary>
public static class Db
{
	public const int Port = 14331;
	static Process server;

	/// <summary>
	/// Walks up from the test binaries' folder to the first ancestor holding a db folder; the
	/// schema and the server builds are both found from there.
	/// </summary>
	public static string Root
	{
		get
		{
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			while (!Directory.Exists(Path.Combine(dir, "db"))) dir = Path.GetDirectoryName(dir);
			return dir;
		}
	}

	public static void Start()
	{
		if (server != null) return;
		try
		{
			// A connection that succeeds means something already listens on the port; only the
			// SocketException of a refused connection lets the start go on.
			using (new TcpClient("127.0.0.1", Port)) { }
			throw new Exception("port " + Port + " is taken: another test run's SQL Server stand-in still runs");
		}
		catch (SocketException) { }
		string data = Path.Combine(Path.GetTempPath(), "finMaster-tests-" + Guid.NewGuid().ToString("N"));
		// The newest build, which the test build has just made.
		string[] builds = Directory.GetFiles(Path.Combine(Root, "stubs", "SqlServer", "bin"), "SqlServer.dll", SearchOption.AllDirectories)
			.OrderByDescending(File.GetLastWriteTime).ToArray();
		server = Process.Start(new ProcessStartInfo("dotnet", string.Format("\"{0}\" --port {1} --data \"{2}\" --schema \"{3}\" --parent {4}",
			builds[0], Port, data, Path.Combine(Root, "db"), Process.GetCurrentProcess().Id)) { UseShellExecute = false });
		// Kills the server when the test process exits or its domain unloads; the current process
		// id is also passed to it as --parent.
		EventHandler stop = delegate { try { server.Kill(); } catch { } };
		AppDomain.CurrentDomain.ProcessExit += stop;
		AppDomain.CurrentDomain.DomainUnload += stop;
		// Polls up to 100 times, 100 ms apart, so the server gets about ten seconds to open the
		// port.
		for (int i = 0; i < 100; i++)
		{
			try { using (new TcpClient("127.0.0.1", Port)) return; }
			catch (SocketException) { Thread.Sleep(100); }
		}
		throw new Exception("the SQL Server stand-in did not start");
	}

	static SqlConnection Open(string catalog)
	{
		Start();
		// With pooling off, disposing each connection closes it on the server as well.
		var conn = new SqlConnection("Data Source=127.0.0.1," + Port + ";Initial Catalog=" + catalog + ";User ID=sa;Password=x;Pooling=false");
		conn.Open();
		return conn;
	}

	/// <summary>Runs sql with parameters p0, p1... taken from args.</summary>
	public static int Exec(string catalog, string sql, params object[] args)
	{
		using (var conn = Open(catalog))
		{
			var cmd = new SqlCommand(sql, conn);
			for (int i = 0; i < args.Length; i++) cmd.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
			return cmd.ExecuteNonQuery();
		}
	}

	public static DataTable Query(string catalog, string sql, params object[] args)
	{
		using (var conn = Open(catalog))
		{
			var cmd = new SqlCommand(sql, conn);
			for (int i = 0; i < args.Length; i++) cmd.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
			var table = new DataTable();
			new SqlDataAdapter(cmd).Fill(table);
			return table;
		}
	}
}
