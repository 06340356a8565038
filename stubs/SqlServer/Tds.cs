// Stands in for Microsoft SQL Server in tests (a test double: TDS front end over SQLite).
// Tds.cs: one client connection speaking TDS 7.4 (what the managed SqlClient of Mono sends):
// PRELOGIN, LOGIN7, SQL batches, RPC sp_executesql, transaction-manager requests, ATTENTION;
// answers with ENVCHANGE, LOGINACK, COLMETADATA, ROW, DONE*, ERROR tokens.
using System.Buffers.Binary;
using System.Globalization;
using System.Net.Sockets;
using System.Text;
using Microsoft.Data.Sqlite;

namespace SqlServerStub;

/// <summary>Builds a response body (tokens) in little-endian TDS form.</summary>
sealed class TdsWriter
{
    readonly MemoryStream ms = new();
    int lastDone = -1;
    public void U8(int v) => ms.WriteByte((byte)v);
    public void U16(int v) { U8(v); U8(v >> 8); }
    public void I32(int v) { Span<byte> b = stackalloc byte[4]; BinaryPrimitives.WriteInt32LittleEndian(b, v); ms.Write(b); }
    public void I64(long v) { Span<byte> b = stackalloc byte[8]; BinaryPrimitives.WriteInt64LittleEndian(b, v); ms.Write(b); }
    public void Bytes(byte[] b) => ms.Write(b);
    public void BVarChar(string s) { U8(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
    public void UsVarChar(string s) { U16(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
    public int Length => (int)ms.Length;
    public byte[] ToArray() => ms.ToArray();

    /// <summary>DONE / DONEINPROC / DONEPROC; the previous DONE* gets DONE_MORE set.</summary>
    public void Done(byte token, int status, int curCmd, long rows)
    {
        if (lastDone >= 0) { var buf = ms.GetBuffer(); buf[lastDone + 1] |= 0x01; }
        lastDone = (int)ms.Length;
        U8(token); U16(status); U16(curCmd); I64(rows);
    }

    public void EnvChange(int type, byte[] newVal, byte[] oldVal, bool bytes)
    {
        U8(0xE3); U16(1 + 2 + newVal.Length + oldVal.Length); U8(type);
        U8(bytes ? newVal.Length : newVal.Length / 2); Bytes(newVal);
        U8(bytes ? oldVal.Length : oldVal.Length / 2); Bytes(oldVal);
    }

    public void Error(int number, string msg, int cls = 16)
    {
        var body = new TdsWriter();
        body.I32(number); body.U8(1); body.U8(cls); body.UsVarChar(msg); body.BVarChar("SqlServerStub"); body.BVarChar(""); body.I32(1);
        U8(0xAA); U16(body.Length); Bytes(body.ToArray());
    }
}

/// <summary>Reads the fields of a request body.</summary>
sealed class TdsReader(byte[] b, int p = 0)
{
    public int Pos = p;
    public bool End => Pos >= b.Length;
    public byte U8() => b[Pos++];
    public ushort U16() { var v = BinaryPrimitives.ReadUInt16LittleEndian(b.AsSpan(Pos)); Pos += 2; return v; }
    public int I32() { var v = BinaryPrimitives.ReadInt32LittleEndian(b.AsSpan(Pos)); Pos += 4; return v; }
    public long I64() { var v = BinaryPrimitives.ReadInt64LittleEndian(b.AsSpan(Pos)); Pos += 8; return v; }
    public byte[] Bytes(int n) { var r = b.AsSpan(Pos, n).ToArray(); Pos += n; return r; }
    public string Chars(int n) => Encoding.Unicode.GetString(Bytes(n * 2));
    public byte Peek() => b[Pos];
}

sealed class Session(TcpClient client, int spid)
{
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };   // SQL_Latin1_General_CP1_CI_AS
    static readonly DateTime Epoch = new(1900, 1, 1);
    readonly NetworkStream net = client.GetStream();
    int packetSize = 4096;
    byte packetId;
    SqliteConnection db;
    string catalog;
    long tranId;        // non-zero while a transaction is open
    long nextTran;
    bool fmtOnly;
    static readonly bool trace = Environment.GetEnvironmentVariable("SQLSERVER_STUB_TRACE") == "1";
    void Trace(string what) { if (trace) Console.Error.WriteLine($"spid {spid}: {what}"); }

    public void Run()
    {
        try
        {
            using (client)
                while (ReadMessage(out byte type, out byte status, out byte[] body))
                {
                    var w = new TdsWriter();
                    Trace($"packet type 0x{type:X2} status 0x{status:X2} length {body.Length}");
                    try
                    {
                        if ((status & 0x08) != 0) ResetConnection(w);
                        switch (type)
                        {
                            case 0x12: PreLogin(w); break;
                            case 0x10: if (!Login(body, w)) { Send(w); return; } break;
                            case 0x01: Batch(body, w); break;
                            case 0x03: Rpc(body, w); break;
                            case 0x0E: TransactionManager(body, w); break;
                            // Each request runs to its end before the next message is read, so
                            // nothing is cancelled here and only the acknowledgement goes out,
                            // whereas SQL Server stops the running request.
                            case 0x06: w.Done(0xFD, 0x20, 0, 0); break;   // ATTENTION: acknowledge
                            default: throw new NotSupportedException($"TDS packet type 0x{type:X2} is not supported by the SQL Server stand-in");
                        }
                    }
                    catch (Exception e) when (e is not IOException and not SocketException)
                    {   // anything unexpected becomes an error answer; the connection stays usable
                        Console.Error.WriteLine($"spid {spid}: {e.Message}");
                        w = new TdsWriter(); w.Error(50000, e.Message); w.Done(0xFD, 0x02, 0, 0);
                    }
                    Send(w);
                }
        }
        catch (Exception e) when (e is IOException or SocketException or ObjectDisposedException) { }
        catch (Exception e) { Console.Error.WriteLine($"spid {spid}: {e}"); }
        finally { db?.Dispose(); }
    }

    // ------------------------------------------------------------------ packets

    bool ReadMessage(out byte type, out byte status, out byte[] body)
    {
        var ms = new MemoryStream(); var h = new byte[8]; type = 0; status = 0; body = null;
        bool first = true;
        while (true)
        {
            if (!ReadFull(h, 8)) return false;
            if (first) { type = h[0]; status = h[1]; first = false; }
            int len = (h[2] << 8) | h[3];
            var data = new byte[len - 8];
            if (!ReadFull(data, data.Length)) return false;
            ms.Write(data);
            if ((h[1] & 0x01) != 0) break;
        }
        body = ms.ToArray();
        return true;
    }

    bool ReadFull(byte[] buf, int n)
    {
        int got = 0;
        while (got < n) { int r = net.Read(buf, got, n - got); if (r <= 0) return false; got += r; }
        return true;
    }

    void Send(TdsWriter w)
    {
        var data = w.ToArray(); int max = packetSize - 8, off = 0;
        do
        {
            int n = Math.Min(max, data.Length - off); bool last = off + n >= data.Length;
            var p = new byte[n + 8];
            p[0] = 0x04; p[1] = (byte)(last ? 1 : 0); p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8);
            p[4] = (byte)(spid >> 8); p[5] = (byte)spid; p[6] = ++packetId; p[7] = 0;
            Array.Copy(data, off, p, 8, n);
            net.Write(p);
            off += n;
        } while (off < data.Length);
    }

    // ------------------------------------------------------------------ login

    void PreLogin(TdsWriter w)
    {
        // options: VERSION, ENCRYPTION (NOT_SUP: no TLS at all), INSTOPT (ok), THREADID (empty), MARS (off)
        byte[][] vals = { new byte[] { 13, 0, 0x0F, 0xA1, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, Array.Empty<byte>(), new byte[] { 0 } };
        int off = vals.Length * 5 + 1;
        for (int i = 0; i < vals.Length; i++) { w.U8(i); w.U8(off >> 8); w.U8(off); w.U8(vals[i].Length >> 8); w.U8(vals[i].Length); off += vals[i].Length; }
        w.U8(0xFF);
        foreach (var v in vals) w.Bytes(v);
    }

    bool Login(byte[] body, TdsWriter w)
    {
        var r = new TdsReader(body);
        Trace($"LOGIN7 TDS version 0x{BinaryPrimitives.ReadUInt32LittleEndian(body.AsSpan(4)):X8}");
        // Only the packet size and the database name are read from LOGIN7. User name and password
        // are never checked, so any login succeeds when the database opens, whereas SQL Server
        // authenticates it.
        r.Pos = 8; int size = r.I32();
        r.Pos = 68; int dbOff = r.U16(), dbLen = r.U16();
        r.Pos = dbOff; string wanted = r.Chars(dbLen);
        if (wanted == "") wanted = "master";
        try { db = Catalogs.Open(wanted, out catalog); }
        catch (Exception e) { w.Error(4060, $"Cannot open database \"{wanted}\": {e.Message}", 14); w.Done(0xFD, 0x02, 0, 0); return false; }
        if (db == null)
        {
            w.Error(4060, $"Cannot open database \"{wanted}\" requested by the login (no {wanted}.sql in the schema folder). The login failed.", 14);
            w.Done(0xFD, 0x02, 0, 0); return false;
        }
        if (size >= 512 && size <= 32767) packetSize = size;
        w.EnvChange(1, Encoding.Unicode.GetBytes(catalog), Encoding.Unicode.GetBytes("master"), false);
        w.EnvChange(7, Collation, Array.Empty<byte>(), true);
        w.EnvChange(4, Encoding.Unicode.GetBytes(packetSize.ToString()), Encoding.Unicode.GetBytes("4096"), false);
        var ack = new TdsWriter();
        ack.U8(1); ack.Bytes(new byte[] { 0x74, 0, 0, 4 }); ack.BVarChar("Microsoft SQL Server"); ack.Bytes(new byte[] { 13, 0, 0x0F, 0xA1 });
        w.U8(0xAD); w.U16(ack.Length); w.Bytes(ack.ToArray());
        w.Done(0xFD, 0, 0, 0);
        return true;
    }

    void ResetConnection(TdsWriter w)
    {
        // The reset rolls back an open transaction and clears FMTONLY, but the SQLite connection
        // keeps its temporary tables, whereas SQL Server's reset drops them.
        if (tranId != 0) { Exec("ROLLBACK"); tranId = 0; }
        fmtOnly = false;
        w.EnvChange(18, Array.Empty<byte>(), Array.Empty<byte>(), true);
    }

    // ------------------------------------------------------------------ requests

    static int SkipAllHeaders(byte[] body) => body.Length >= 4 ? BinaryPrimitives.ReadInt32LittleEndian(body) : 0;

    void Batch(byte[] body, TdsWriter w)
    {
        int h = SkipAllHeaders(body);
        var sql = Encoding.Unicode.GetString(body, h, body.Length - h);
        Trace("batch: " + sql);
        Execute(sql, new List<SqliteParameter>(), w, 0xFD);
    }

    void Rpc(byte[] body, TdsWriter w)
    {
        var r = new TdsReader(body, SkipAllHeaders(body));
        while (!r.End)
        {
            int nameLen = r.U16();
            string proc = nameLen == 0xFFFF ? ProcIds.ElementAtOrDefault(r.U16()) ?? "?" : r.Chars(nameLen);
            r.U16();   // option flags
            var pars = new List<(string name, object value)>();
            while (!r.End && r.Peek() < 0x80)
            {
                string name = r.Chars(r.U8()); r.U8();   // status flags
                pars.Add((name, ReadValue(r)));
            }
            if (!r.End) r.U8();   // batch separator
            Trace($"rpc {proc}: " + string.Join(", ", pars.Select(p => $"{p.name}={p.value ?? "NULL"} ({p.value?.GetType().Name})")));
            bool ok = true;
            if (proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                // The declaration string in the second parameter is skipped, so each value is
                // bound as the type it arrived in, not converted to the declared type as SQL
                // Server does.
                var sqlPars = pars.Skip(2).Select(p => new SqliteParameter(p.name, ToSqlite(p.value))).ToList();
                ok = Execute(pars.Count > 0 ? pars[0].value as string ?? "" : "", sqlPars, w, 0xFF);
            }
            else if (proc.Equals("sp_reset_connection", StringComparison.OrdinalIgnoreCase)) ResetConnection(w);
            else { w.Error(2812, $"Could not find stored procedure '{proc}'. (The SQL Server stand-in only runs sp_executesql.)"); ok = false; }
            w.U8(0x79); w.I32(ok ? 0 : -6);   // RETURNSTATUS
            w.Done(0xFE, ok ? 0 : 0x02, 0, 0);
        }
    }

    static readonly string[] ProcIds = { null, "sp_cursor", "sp_cursoropen", "sp_cursorprepare", "sp_cursorexecute", "sp_cursorprepexec",
        "sp_cursorunprepare", "sp_cursorfetch", "sp_cursoroption", "sp_cursorclose", "sp_executesql", "sp_prepare", "sp_execute",
        "sp_prepexec", "sp_prepexecrpc", "sp_unprepare" };

    void TransactionManager(byte[] body, TdsWriter w)
    {
        var r = new TdsReader(body, SkipAllHeaders(body));
        int req = r.U16();
        Trace($"transaction manager request {req}");
        var desc = BitConverter.GetBytes(tranId);
        switch (req)
        {
            case 5:   // TM_BEGIN_XACT
                // The isolation level sent with the begin request is not read, whereas SQL Server
                // applies it to the new transaction.
                Exec("BEGIN"); tranId = ++nextTran;
                w.EnvChange(8, BitConverter.GetBytes(tranId), Array.Empty<byte>(), true);
                break;
            case 7: case 8:   // TM_COMMIT_XACT / TM_ROLLBACK_XACT
                // A savepoint name sent with a rollback is read and discarded, so rolling back to
                // a savepoint undoes the whole transaction, whereas SQL Server undoes only the
                // work after the savepoint.
                r.Chars(r.U8());
                int flags = r.End ? 0 : r.U8();
                if (tranId != 0) Exec(req == 7 ? "COMMIT" : "ROLLBACK");
                w.EnvChange(req == 7 ? 9 : 10, Array.Empty<byte>(), desc, true);
                tranId = 0;
                if ((flags & 1) != 0) { Exec("BEGIN"); tranId = ++nextTran; w.EnvChange(8, BitConverter.GetBytes(tranId), Array.Empty<byte>(), true); }
                break;
            case 9: break;   // TM_SAVE_XACT: savepoints are not kept
            default: w.Error(50000, $"Transaction manager request {req} is not supported by the SQL Server stand-in"); w.Done(0xFD, 0x02, 0, 0); return;
        }
        w.Done(0xFD, 0, 0, 0);
    }

    void Exec(string sql) { using var c = db.CreateCommand(); c.CommandText = sql; c.ExecuteNonQuery(); }

    // ------------------------------------------------------------------ RPC parameter values

    static object ReadValue(TdsReader r)
    {
        byte t = r.U8();
        switch (t)
        {
            case 0x1F: return null;
            case 0x30: return (long)r.U8();
            case 0x32: return r.U8() != 0;
            case 0x34: return (long)(short)r.U16();
            case 0x38: return (long)r.I32();
            case 0x7F: return r.I64();
            case 0x3E: return BitConverter.Int64BitsToDouble(r.I64());
            case 0x3B: return (double)BitConverter.Int32BitsToSingle(r.I32());
            case 0x3D: return DateTimeFrom(r.Bytes(8));
            case 0x3C: return MoneyFrom(r.Bytes(8));
            case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:
            {
                r.U8(); int len = r.U8();
                if (len == 0) return null;
                var b = r.Bytes(len);
                return t switch
                {
                    0x26 => len switch { 1 => (long)b[0], 2 => (long)BitConverter.ToInt16(b), 4 => (long)BitConverter.ToInt32(b), _ => BitConverter.ToInt64(b) },
                    0x68 => b[0] != 0,
                    0x6D => len == 4 ? BitConverter.ToSingle(b) : BitConverter.ToDouble(b),
                    0x6E => MoneyFrom(b),
                    0x6F => DateTimeFrom(b),
                    _ => new Guid(b).ToString(),
                };
            }
            case 0x6A: case 0x6C:
            {
                r.U8(); r.U8(); int scale = r.U8(); int len = r.U8();
                if (len == 0) return null;
                bool pos = r.U8() == 1; var m = r.Bytes(len - 1); Array.Resize(ref m, 16);
                return new decimal(BitConverter.ToInt32(m, 0), BitConverter.ToInt32(m, 4), BitConverter.ToInt32(m, 8), !pos, (byte)scale);
            }
            case 0x28: { int len = r.U8(); return len == 0 ? null : DateOnlyFrom(r.Bytes(3)); }
            case 0x2A:
            {
                int scale = r.U8(); int len = r.U8();
                if (len == 0) return null;
                var tb = r.Bytes(len - 3); Array.Resize(ref tb, 8);
                long ticks = BitConverter.ToInt64(tb); for (int i = scale; i < 7; i++) ticks *= 10;
                return DateOnlyFrom(r.Bytes(3)).AddTicks(ticks);
            }
            case 0xA7: case 0xAF: case 0xE7: case 0xEF: case 0xA5: case 0xAD:
            {
                int max = r.U16();
                bool text = t is 0xA7 or 0xAF or 0xE7 or 0xEF;
                if (text) r.Bytes(5);
                byte[] b;
                if (max == 0xFFFF) b = ReadPlp(r);
                else { int len = r.U16(); b = len == 0xFFFF ? null : r.Bytes(len); }
                if (b == null) return null;
                return t switch { 0xE7 or 0xEF => Encoding.Unicode.GetString(b), 0xA7 or 0xAF => Encoding.Latin1.GetString(b), _ => b };
            }
            default: throw new NotSupportedException($"RPC parameter type 0x{t:X2} is not supported by the SQL Server stand-in");
        }
    }

    static byte[] ReadPlp(TdsReader r)
    {
        long total = r.I64();
        if (total == -1) return null;
        var ms = new MemoryStream();
        for (int n = r.I32(); n > 0; n = r.I32()) ms.Write(r.Bytes(n));
        return ms.ToArray();
    }

    static DateTime DateTimeFrom(byte[] b) => b.Length == 4
        ? Epoch.AddDays(BitConverter.ToUInt16(b, 0)).AddMinutes(BitConverter.ToUInt16(b, 2))
        : Epoch.AddDays(BitConverter.ToInt32(b, 0)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(b, 4) / 0.3));
    static DateTime DateOnlyFrom(byte[] b) => DateTime.MinValue.AddDays(b[0] | (b[1] << 8) | (b[2] << 16));
    static decimal MoneyFrom(byte[] b) => b.Length == 4 ? BitConverter.ToInt32(b) / 10000m
        : (((long)BitConverter.ToInt32(b, 0) << 32) | BitConverter.ToUInt32(b, 4)) / 10000m;

    /// <summary>
    /// Decimals become doubles for SQLite, so values with more than about 15 significant digits
    /// lose precision, unlike SQL Server's exact decimal.
    /// </summary>
    static object ToSqlite(object v) => v switch
    {
        null => DBNull.Value,
        bool b => b ? 1L : 0L,
        decimal d => (double)d,
        DateTime d => d.ToString(SqlTranslator.DateFormat, CultureInfo.InvariantCulture),
        _ => v,
    };

    // ------------------------------------------------------------------ execution

    /// <summary>Runs a batch statement by statement; stops at the first error. done is 0xFD (batch) or 0xFF (inside an RPC).</summary>
    bool Execute(string tsql, List<SqliteParameter> pars, TdsWriter w, byte done)
    {
        List<Stmt> stmts;
        try { stmts = SqlTranslator.Translate(tsql, catalog); }
        catch (Exception e) { return Fail(w, done, 50000, "Could not translate the statement: " + e.Message); }
        if (stmts.Count == 0) { w.Done(done, 0, 0, 0); return true; }
        foreach (var st in stmts)
        {
            if (st.Skip) { if (st.FmtOnly is bool f) fmtOnly = f; w.Done(done, 0, 0, 0); continue; }
            if (fmtOnly && st.Command != 0xC1) { w.Done(done, 0, st.Command, 0); continue; }
            try
            {
                using var cmd = db.CreateCommand();
                cmd.CommandText = st.Sql;
                foreach (var p in pars) cmd.Parameters.Add(new SqliteParameter(p.ParameterName, p.Value));   // SQLite ignores unused ones
                using var rd = cmd.ExecuteReader();
                if (rd.FieldCount > 0)
                {
                    var rs = new TdsWriter();   // built apart, so a failure half-way leaves no partial rows in w
                    int n = ResultSet(rd, rs);
                    w.Bytes(rs.ToArray());
                    w.Done(done, 0x10, 0xC1, n);
                }
                else
                {
                    int n = rd.RecordsAffected;
                    w.Done(done, st.Command is 0xC3 or 0xC4 or 0xC5 ? 0x10 : 0, st.Command, Math.Max(n, 0));
                }
            }
            catch (SqliteException e)
            {
                string m = e.Message;
                int num = m.Contains("no such table") ? 208 : m.Contains("no such column") ? 207 : m.Contains("UNIQUE constraint") ? 2627 : m.Contains("NOT NULL constraint") ? 515 : 50000;
                Console.Error.WriteLine($"spid {spid}: {m}\n  in: {st.Sql}");
                // The first SQLite error ends the whole batch, whereas SQL Server goes on to the
                // next statement after a statement-level error such as a duplicate key.
                return Fail(w, done, num, m + " [statement as run by SQLite: " + st.Sql + "]");
            }
        }
        return true;
    }

    static bool Fail(TdsWriter w, byte done, int num, string msg) { w.Error(num, msg); w.Done(done, 0x02, 0, 0); return false; }

    enum Ty { Bit, Int, Decimal, Float, DateTime, NVarChar }
    sealed record Col(string Name, Ty Type, int Size, int Prec, int Scale);   // Size: bytes for Int, chars for NVarChar (-1 = max)

    int ResultSet(SqliteDataReader rd, TdsWriter w)
    {
        int n = rd.FieldCount;
        var decl = Enumerable.Range(0, n).Select(i => rd.GetDataTypeName(i)).ToArray();
        var rows = new List<object[]>();
        while (!fmtOnly && rd.Read()) { var v = new object[n]; rd.GetValues(v); rows.Add(v); }
        var cols = Enumerable.Range(0, n).Select(i => Column(rd.GetName(i), decl[i], rows.Select(r => r[i]).Where(x => x is not DBNull))).ToArray();

        w.U8(0x81); w.U16(n);
        foreach (var c in cols)
        {
            // Every column is marked nullable, even one declared NOT NULL, which SQL Server would
            // report as not nullable.
            w.I32(0); w.U16(0x09);   // user type; flags: nullable, updatability unknown
            switch (c.Type)
            {
                case Ty.Bit: w.U8(0x68); w.U8(1); break;
                case Ty.Int: w.U8(0x26); w.U8(c.Size); break;
                case Ty.Decimal: w.U8(0x6C); w.U8(17); w.U8(c.Prec); w.U8(c.Scale); break;
                case Ty.Float: w.U8(0x6D); w.U8(8); break;
                case Ty.DateTime: w.U8(0x6F); w.U8(8); break;
                // Every character column, char and varchar included, goes out as nvarchar with the
                // one fixed collation, whereas SQL Server sends each column's own type and
                // collation.
                default: w.U8(0xE7); w.U16(c.Size < 0 ? 0xFFFF : c.Size * 2); w.Bytes(Collation); break;
            }
            w.BVarChar(c.Name);
        }
        foreach (var row in rows)
        {
            w.U8(0xD1);
            for (int i = 0; i < n; i++) WriteValue(w, cols[i], row[i] is DBNull ? null : row[i]);
        }
        return rows.Count;
    }

    static Col Column(string name, string decl, IEnumerable<object> values)
    {
        var parts = decl.ToLowerInvariant().Split('_');
        int Arg(int k, int def) => parts.Length > k && int.TryParse(parts[k], out int v) ? v : def;
        switch (parts[0])
        {
            case "bit": return new(name, Ty.Bit, 1, 0, 0);
            case "tinyint": return new(name, Ty.Int, 1, 0, 0);
            case "smallint": return new(name, Ty.Int, 2, 0, 0);
            case "int": return new(name, Ty.Int, 4, 0, 0);
            case "bigint": return new(name, Ty.Int, 8, 0, 0);
            case "decimal": case "numeric": return new(name, Ty.Decimal, 17, Arg(1, 18), Arg(2, 0));
            // Money goes out as decimal(19,4) and smallmoney as decimal(10,4), not as the money
            // types that SQL Server sends.
            case "money": return new(name, Ty.Decimal, 17, 19, 4);
            case "smallmoney": return new(name, Ty.Decimal, 17, 10, 4);
            case "float": case "real": case "double": return new(name, Ty.Float, 8, 0, 0);
            // Date and datetime2 columns also go out as 8-byte datetime. Times are therefore
            // rounded to 1/300 second in WriteValue, and a date comes back with a midnight time,
            // whereas SQL Server keeps each type.
            case "datetime": case "smalldatetime": case "date": case "datetime2": return new(name, Ty.DateTime, 8, 0, 0);
            case "char": case "varchar": case "nchar": case "nvarchar":   // a longer stored value than declared makes it max, not cut
                int size = parts.Length > 1 && parts[1] != "max" ? Arg(1, 1) : -1;
                return new(name, Ty.NVarChar, size > 0 && size <= 4000 && values.All(v => v is not string s || s.Length <= size) ? size : -1, 0, 0);
            case "integer": case "blob": case "text": case "ntext": break;   // no decltype (SQLite's runtime type) or text: look at the values
            default: return new(name, Ty.NVarChar, 4000, 0, 0);
        }
        var first = values.FirstOrDefault();
        if (first is long) return new(name, Ty.Int, values.All(v => v is long l && l >= int.MinValue && l <= int.MaxValue) ? 4 : 8, 0, 0);
        if (first is double) return new(name, Ty.Float, 8, 0, 0);
        return new(name, Ty.NVarChar, values.Any(v => v is string s && s.Length > 4000) ? -1 : 4000, 0, 0);
    }

    static void WriteValue(TdsWriter w, Col c, object v)
    {
        try
        {
            switch (c.Type)
            {
                case Ty.Bit:
                    if (v == null) { w.U8(0); return; }
                    bool b = v is string s ? s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase) : Convert.ToDouble(v, CultureInfo.InvariantCulture) != 0;
                    w.U8(1); w.U8(b ? 1 : 0); return;
                case Ty.Int:
                    if (v == null) { w.U8(0); return; }
                    long l = (long)Convert.ToDecimal(v, CultureInfo.InvariantCulture);
                    w.U8(c.Size);
                    if (c.Size == 1) w.U8((int)l); else if (c.Size == 2) w.U16((int)l); else if (c.Size == 4) w.I32((int)l); else w.I64(l);
                    return;
                case Ty.Decimal:
                {
                    if (v == null) { w.U8(0); return; }
                    decimal d = Math.Round(v is double dbl ? (decimal)dbl : Convert.ToDecimal(v, CultureInfo.InvariantCulture), c.Scale);
                    decimal m = Math.Abs(d); for (int i = 0; i < c.Scale; i++) m *= 10;
                    var bits = decimal.GetBits(decimal.Truncate(m));
                    w.U8(17); w.U8(d < 0 ? 0 : 1); w.I32(bits[0]); w.I32(bits[1]); w.I32(bits[2]); w.I32(0);
                    return;
                }
                case Ty.Float:
                    if (v == null) { w.U8(0); return; }
                    w.U8(8); w.I64(BitConverter.DoubleToInt64Bits(Convert.ToDouble(v, CultureInfo.InvariantCulture))); return;
                case Ty.DateTime:
                {
                    DateTime? dt = v switch { DateTime x => x, string s2 when DateTime.TryParse(s2, CultureInfo.InvariantCulture, DateTimeStyles.None, out var p) => p, _ => null };
                    if (dt == null) { w.U8(0); return; }
                    int days = (dt.Value.Date - Epoch).Days;
                    long ticks = (long)Math.Round(dt.Value.TimeOfDay.Ticks / (TimeSpan.TicksPerMillisecond * 10 / 3.0));
                    if (ticks >= 25920000) { days++; ticks = 0; }
                    w.U8(8); w.I32(days); w.I32((int)ticks); return;
                }
                default:
                {
                    string s3 = v switch { null => null, byte[] bytes => Convert.ToHexString(bytes), double d => d.ToString("R", CultureInfo.InvariantCulture), _ => Convert.ToString(v, CultureInfo.InvariantCulture) };
                    if (c.Size >= 0)
                    {
                        if (s3 == null) { w.U16(0xFFFF); return; }
                        w.U16(s3.Length * 2); w.Bytes(Encoding.Unicode.GetBytes(s3)); return;
                    }
                    if (s3 == null) { w.I64(-1); return; }
                    var data = Encoding.Unicode.GetBytes(s3);
                    w.I64(data.Length);
                    if (data.Length > 0) { w.I32(data.Length); w.Bytes(data); }
                    w.I32(0); return;
                }
            }
        }
        catch (Exception e) when (e is FormatException or InvalidCastException or OverflowException)
        {
            throw new SqliteException($"Conversion failed for column '{c.Name}' ({c.Type}): value '{v}'", 1);
        }
    }
}
