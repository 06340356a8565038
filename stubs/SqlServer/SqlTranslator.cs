// Stands in for Microsoft SQL Server in tests (a test double: TDS front end over SQLite).
// SqlTranslator.cs turns the T-SQL that the finance module sends, and the T-SQL schema files,
// into SQLite statements. It only covers the forms that code uses.
using System.Globalization;
using System.Text;

namespace SqlServerStub;

enum K { Space, Comment, Str, Word, Quoted, Num, Var, Sym }

readonly record struct Tok(K Kind, string Text)
{
    public bool Is(string word) => (Kind == K.Word || Kind == K.Quoted) && Name.Equals(word, StringComparison.OrdinalIgnoreCase);
    public bool IsSym(string s) => Kind == K.Sym && Text == s;
    public bool Blank => Kind == K.Space || Kind == K.Comment;
    public string Name => Kind == K.Quoted ? Text[1..^1] : Text;
}

/// <summary>One translated statement. Command is the TDS "current command" code for DONE tokens.</summary>
sealed record Stmt(string Sql, ushort Command, bool Skip, bool? FmtOnly = null);

static class SqlTranslator
{
    public const string DateFormat = "yyyy-MM-dd HH:mm:ss";
    static readonly string[] DateForms = {
        "M/d/yyyy h:mm:ss tt", "M/d/yyyy H:mm:ss", "M/d/yyyy h:mm tt", "M/d/yyyy H:mm", "M/d/yyyy",
        "yyyy-MM-dd", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyy-MM-dd HH:mm", "yyyyMMdd HH:mm:ss" };
    static readonly HashSet<string> CharTypes = new(StringComparer.OrdinalIgnoreCase) { "char", "varchar", "nchar", "nvarchar", "text", "ntext", "sysname" };

    public static List<Tok> Lex(string s)
    {
        var list = new List<Tok>();
        int i = 0;
        while (i < s.Length)
        {
            char c = s[i]; int st = i;
            if (char.IsWhiteSpace(c)) { while (i < s.Length && char.IsWhiteSpace(s[i])) i++; list.Add(new(K.Space, s[st..i])); }
            else if (c == '-' && i + 1 < s.Length && s[i + 1] == '-') { while (i < s.Length && s[i] != '\n') i++; list.Add(new(K.Comment, s[st..i])); }
            else if (c == '/' && i + 1 < s.Length && s[i + 1] == '*') { int e = s.IndexOf("*/", i + 2); i = e < 0 ? s.Length : e + 2; list.Add(new(K.Comment, s[st..i])); }
            else if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < s.Length && s[i + 1] == '\''))
            {
                if (c != '\'') { i++; st = i; }   // N'...' : SQLite has no N prefix
                i++;
                while (i < s.Length) { if (s[i] == '\'') { if (i + 1 < s.Length && s[i + 1] == '\'') i += 2; else break; } else i++; }
                i = Math.Min(i + 1, s.Length); list.Add(new(K.Str, s[st..i]));
            }
            else if (c == '[' || c == '"') { char end = c == '[' ? ']' : '"'; int e = s.IndexOf(end, i + 1); i = e < 0 ? s.Length : e + 1; list.Add(new(K.Quoted, s[st..i])); }
            else if (char.IsLetter(c) || c == '_' || c == '#') { while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '#' || s[i] == '$')) i++; list.Add(new(K.Word, s[st..i])); }
            else if (char.IsDigit(c)) { while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '.')) i++; list.Add(new(K.Num, s[st..i])); }
            else if (c == '@') { i++; while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '@' || s[i] == '#')) i++; list.Add(new(K.Var, s[st..i])); }
            else { i++; list.Add(new(K.Sym, s[st..i])); }
        }
        return list;
    }

    static string Join(IEnumerable<Tok> t) => string.Concat(t.Select(x => x.Text));

    static int Next(List<Tok> t, int i) { i++; while (i < t.Count && t[i].Blank) i++; return i; }
    static int Prev(List<Tok> t, int i) { i--; while (i >= 0 && t[i].Blank) i--; return i; }
    static Tok At(List<Tok> t, int i) => i >= 0 && i < t.Count ? t[i] : new Tok(K.Space, "");

    /// <summary>Splits at top-level ';', and before a SET option statement that follows without one.</summary>
    static List<List<Tok>> Split(List<Tok> toks)
    {
        var res = new List<List<Tok>>(); var cur = new List<Tok>(); int depth = 0;
        for (int i = 0; i < toks.Count; i++)
        {
            var t = toks[i];
            if (t.IsSym("(")) depth++;
            else if (t.IsSym(")")) depth--;
            if (depth == 0 && t.IsSym(";")) { res.Add(cur); cur = new(); continue; }
            if (depth == 0 && t.Is("SET") && cur.Any(x => !x.Blank) && At(toks, Next(toks, i)).Kind == K.Word
                && !At(toks, Next(toks, Next(toks, i))).IsSym("=")) { res.Add(cur); cur = new(); }
            cur.Add(t);
        }
        res.Add(cur);
        return res.Where(s => s.Any(x => !x.Blank)).ToList();
    }

    /// <summary>Translates a batch into SQLite statements; catalog is the connection's own catalog (becomes "main").</summary>
    public static List<Stmt> Translate(string sql, string catalog)
    {
        var res = new List<Stmt>();
        foreach (var st in Split(Lex(sql)))
        {
            var words = st.Where(x => !x.Blank).ToList();
            string first = words[0].Text.ToUpperInvariant();
            if (first == "SET")
            {
                bool? fmt = words.Count > 2 && words[1].Is("FMTONLY") ? words[2].Is("ON") : null;
                res.Add(new Stmt(Join(st), 0, true, fmt));
                continue;
            }
            ushort cmd = first switch { "SELECT" or "WITH" => 0xC1, "INSERT" => 0xC3, "DELETE" => 0xC4, "UPDATE" => 0xC5, _ => 0 };
            res.Add(new Stmt(Rewrite(st, catalog), cmd, false));
        }
        return res;
    }

    static string Rewrite(List<Tok> t, string catalog)
    {
        var o = new List<Tok>();
        var limits = new List<(int depth, string n)>();
        int depth = 0;
        for (int i = 0; i < t.Count; i++)
        {
            var x = t[i];
            if (x.IsSym("(")) depth++;
            if (x.IsSym(")"))
            {
                for (int k = limits.Count - 1; k >= 0; k--) if (limits[k].depth == depth) { o.Add(new(K.Word, " LIMIT " + limits[k].n)); limits.RemoveAt(k); }
                depth--;
            }
            // Catalog.dbo.Table -> Catalog.Table (own catalog -> main); dbo.Table -> Table
            if ((x.Kind == K.Word || x.Kind == K.Quoted) && At(t, i + 1).IsSym(".") && At(t, i + 2).Is("dbo") && At(t, i + 3).IsSym("."))
            {
                o.Add(x.Name.Equals(catalog, StringComparison.OrdinalIgnoreCase) ? new(K.Word, "main") : x);
                o.Add(t[i + 1]); i += 3; continue;
            }
            if (x.Is("dbo") && At(t, i + 1).IsSym(".") && !At(t, i - 1).IsSym(".")) { i++; continue; }
            // SELECT [DISTINCT] TOP n ... -> SELECT [DISTINCT] ... LIMIT n
            if (x.Is("TOP") && At(t, Prev(t, i)) is var p && (p.Is("SELECT") || p.Is("DISTINCT") || p.Is("ALL")))
            {
                int j = Next(t, i); bool par = At(t, j).IsSym("(");
                if (par) j = Next(t, j);
                if (At(t, j).Kind == K.Num)
                {
                    limits.Add((depth, At(t, j).Text));
                    if (par) j = Next(t, j);
                    i = j; continue;
                }
            }
            // string concatenation with a literal: a + 'x' -> a || 'x'
            if (x.IsSym("+") && (At(t, Prev(t, i)).Kind == K.Str || At(t, Next(t, i)).Kind == K.Str)) { o.Add(new(K.Sym, "||")); continue; }
            // CAST(x AS CHAR[(n)]) -> CAST(x AS TEXT)
            if (x.Is("AS") && At(t, Next(t, i)) is var ty && ty.Kind == K.Word && CharTypes.Contains(ty.Text))
            {
                int j = Next(t, Next(t, i));
                if (At(t, j).IsSym("(")) { j = Next(t, j); j = Next(t, j); if (At(t, j).IsSym(")")) j = Next(t, j); else j = -1; }
                // Only the length of the character type is dropped, so the cast returns the whole
                // text, whereas SQL Server cuts the value to the declared length.
                if (j > 0 && At(t, j).IsSym(")")) { o.Add(x); o.Add(new(K.Word, " TEXT")); i = j - 1; continue; }
            }
            // Any string literal that parses in one of the listed forms is rewritten, even one
            // meant as plain text. A slash date is always read month first under the invariant
            // culture, whereas SQL Server keeps plain text as written and reads dates by the
            // session's date format.
            if (x.Kind == K.Str) x = new(K.Str, NormalizeDateLiteral(x.Text));
            o.Add(x);
        }
        var sql = Join(o).TrimEnd();
        foreach (var l in limits) sql += " LIMIT " + l.n;
        return sql;
    }

    static string NormalizeDateLiteral(string lit)
    {
        var s = lit[1..^1];
        if (s.Length < 8 || s.Length > 30 || !char.IsDigit(s[0])) return lit;
        return DateTime.TryParseExact(s, DateForms, CultureInfo.InvariantCulture, DateTimeStyles.None, out var d)
            ? "'" + d.ToString(DateFormat, CultureInfo.InvariantCulture) + "'" : lit;
    }

    // ---------------------------------------------------------------- schema files

    /// <summary>Translates a T-SQL schema script (CREATE TABLE ..., GO, ';') into SQLite statements.</summary>
    public static List<string> TranslateSchema(string script)
    {
        var res = new List<string>();
        var batches = System.Text.RegularExpressions.Regex.Split(script, @"^\s*GO\s*;?\s*$",
            System.Text.RegularExpressions.RegexOptions.Multiline | System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        foreach (var batch in batches)
            foreach (var st in Split(Lex(batch)))
            {
                var w = st.Where(x => !x.Blank).ToList();
                if (w[0].Is("SET") || w[0].Is("USE") || w[0].Is("PRINT")) continue;
                if (w[0].Is("CREATE") && w.Count > 1 && w[1].Is("TABLE")) { res.Add(CreateTable(st)); continue; }
                var kept = st.Where(x => !x.Is("CLUSTERED") && !x.Is("NONCLUSTERED")).ToList();
                res.Add(Rewrite(kept, ""));
            }
        return res;
    }

    static string CreateTable(List<Tok> st)
    {
        int open = st.FindIndex(x => x.IsSym("("));
        var items = new List<List<Tok>>(); var cur = new List<Tok>(); int depth = 0, close = st.Count;
        for (int i = open + 1; i < st.Count; i++)
        {
            var x = st[i];
            if (x.IsSym("(")) depth++;
            if (x.IsSym(")")) { if (depth == 0) { close = i; break; } depth--; }
            if (depth == 0 && x.IsSym(",")) { items.Add(cur); cur = new(); continue; }
            if (x.Kind != K.Comment) cur.Add(x);
        }
        items.Add(cur);
        items = items.Select(it => it.Where(x => !x.Is("CLUSTERED") && !x.Is("NONCLUSTERED")).ToList()).Where(it => it.Any(x => !x.Blank)).ToList();

        bool IsConstraint(List<Tok> it) { var f = it.First(x => !x.Blank); return f.Is("CONSTRAINT") || f.Is("PRIMARY") || f.Is("UNIQUE") || f.Is("FOREIGN") || f.Is("CHECK"); }
        List<string> PkCols(List<Tok> it)
        {
            int k = it.FindIndex(x => x.Is("PRIMARY"));
            if (k < 0 || !IsConstraint(it)) return null;
            return it.Skip(k).SkipWhile(x => !x.IsSym("(")).Skip(1).TakeWhile(x => !x.IsSym(")"))
                     .Where(x => x.Kind == K.Word || x.Kind == K.Quoted).Where(x => !x.Is("ASC") && !x.Is("DESC")).Select(x => x.Name).ToList();
        }
        var tablePk = items.Select(PkCols).FirstOrDefault(p => p != null);

        var outItems = new List<string>(); bool dropTablePk = false;
        foreach (var it in items)
        {
            if (IsConstraint(it))
            {   // drop index options: WITH (...) and ON [PRIMARY]
                int cut = it.FindIndex(x => x.Is("WITH") || (x.Is("ON") && it.SkipWhile(y => !y.Equals(x)).Skip(1).FirstOrDefault(y => !y.Blank).Is("PRIMARY")));
                outItems.Add(Join(cut < 0 ? it : it.Take(cut)).Trim()); continue;
            }
            var w = it.Where(x => !x.Blank).ToList();
            var name = w[0];
            string type = w.Count > 1 ? w[1].Name : "";
            var args = new List<string>();
            int k = 2;
            if (At(w, k).IsSym("("))
            {
                k++;
                while (k < w.Count && !w[k].IsSym(")")) { if (!w[k].IsSym(",")) args.Add(w[k].Text); k++; }
                k++;
            }
            var rest = new List<Tok>(); bool identity = false, inlinePk = false;
            for (int i = k; i < w.Count; i++)
            {
                if (w[i].Is("IDENTITY"))
                {
                    identity = true;
                    // The seed and increment of IDENTITY(seed, increment) are skipped, so the
                    // AUTOINCREMENT column made below starts at 1 and steps by 1, whereas SQL
                    // Server honors both numbers.
                    if (At(w, i + 1).IsSym("(")) while (i < w.Count && !w[i].IsSym(")")) i++;
                    continue;
                }
                // The collation name is dropped along with its keyword. Character columns then get
                // NOCASE below, even where the script declares a case-sensitive collation that SQL
                // Server would honor.
                if (w[i].Is("COLLATE")) { i++; continue; }
                if (w[i].Is("PRIMARY") && At(w, i + 1).Is("KEY")) inlinePk = true;
                rest.Add(w[i]);
            }
            string restSql = string.Join(" ", rest.Select(x => x.Text));
            // IDENTITY becomes AUTOINCREMENT only on a column that alone forms the primary key. On
            // any other column the flag is dropped, and an insert without a value stores NULL,
            // whereas SQL Server generates numbers for every IDENTITY column.
            if (identity && (inlinePk || (tablePk != null && tablePk.Count == 1 && tablePk[0].Equals(name.Name, StringComparison.OrdinalIgnoreCase))))
            {
                if (!inlinePk) dropTablePk = true;
                var r = rest.Where(x => !x.Is("PRIMARY") && !x.Is("KEY")).Select(x => x.Text);
                outItems.Add($"{name.Text} INTEGER PRIMARY KEY AUTOINCREMENT {string.Join(" ", r)}".TrimEnd());
                continue;
            }
            // The declared type keeps its size in the name (numeric(18,2) -> numeric_18_2), because
            // Microsoft.Data.Sqlite reports the declared type without its parenthesis.
            string decl = args.Count > 0 ? type + "_" + string.Join("_", args) : type;
            if (CharTypes.Contains(type)) decl += " COLLATE NOCASE";
            outItems.Add($"{name.Text} {decl} {restSql}".TrimEnd());
        }
        if (dropTablePk) outItems.RemoveAll(s => s.Contains("PRIMARY KEY", StringComparison.OrdinalIgnoreCase) && !s.Contains("AUTOINCREMENT"));
        var head = Rewrite(st.Take(open).ToList(), "");
        return head.TrimEnd() + " (\n  " + string.Join(",\n  ", outItems) + "\n)";
    }
}
