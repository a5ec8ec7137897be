// Part of the SQL Server stand-in: splits a T-SQL batch into statements, turns the T-SQL forms the suite sends into
// SQLite's (getdate, dateadd in minutes, isnull, len, top n, (max), N'..', master..syslogins, sys.databases, db_name(), DECLARE @v and
// select @v = .., ALTER DATABASE and SET options as no-ops), runs them on the session's SQLite connection and writes TDS tokens.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServer
{
    class SqlError : Exception
    {
        public readonly int Number;
        public SqlError(int number, string message) : base(message) { Number = number; }
    }

    class TSqlBatch
    {
        const RegexOptions I = RegexOptions.IgnoreCase | RegexOptions.Singleline;
        static readonly HashSet<string> starters = new HashSet<string> { "SELECT", "INSERT", "UPDATE", "DELETE", "DECLARE", "SET", "ALTER", "CREATE" };
        public readonly SqliteConnection Cn;
        readonly string database;
        public bool InTran;
        long tranId;
        bool fmtOnly, browse;   // SET FMTONLY: metadata only; SET NO_BROWSETABLE: with base tables and keys (SqlCommandBuilder)
        readonly Dictionary<string, object> vars = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, string> varTypes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public TSqlBatch(SqliteConnection cn, string database) { Cn = cn; this.database = database; }

        // Runs a batch. prms: the parameters of sp_executesql (else null); w: where the tokens go (null: errors are thrown).
        public void Run(string sql, Dictionary<string, object> prms, TokenWriter w, bool inProc = false)
        {
            vars.Clear(); varTypes.Clear();
            var lits = new List<string>();
            string masked = Regex.Replace(sql, @"--[^\n]*|/\*.*?\*/|'(?:[^']|'')*'", m =>
            {
                if (m.Value[0] != '\'') return " ";   // a comment
                lits.Add(m.Value);
                return "\u0001" + (lits.Count - 1) + "\u0002";
            }, RegexOptions.Singleline);
            foreach (string stmt in Split(masked))
            {
                // The batch stops at its first failing statement, while SQL Server ends only the
                // statement for many errors, such as a constraint violation, and goes on with the
                // rest of the batch.
                try { Statement(stmt.Trim(), lits, prms, w, inProc); }
                catch (Exception e) when (w != null)
                {
                    // SQLite's own message is its last line.
                    w.Error((e as SqlError)?.Number ?? 50000, e.Message.Substring(e.Message.LastIndexOf('\n') + 1).Trim());
                    w.Done(inProc ? 0xFF : 0xFD, 0x02, 0, 0);
                    return;
                }
            }
        }

        // T-SQL needs no ';' between statements: a new one starts at a leading keyword outside parentheses.
        static List<string> Split(string s)
        {
            var res = new List<string>();
            int depth = 0, start = 0;
            string first = null;
            bool values = false, sawSet = false;
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '(') depth++;
                else if (c == ')') depth--;
                else if (c == ';' && depth == 0) { res.Add(s.Substring(start, i - start)); start = i + 1; first = null; }
                else if (char.IsLetter(c) && (i == 0 || !IsWord(s[i - 1])))
                {
                    int j = i;
                    while (j < s.Length && IsWord(s[j])) j++;
                    string w = s.Substring(i, j - i).ToUpperInvariant();
                    if (depth == 0)
                    {
                        bool goesOn = w == "SET" ? (first == "UPDATE" && !sawSet) || first == "ALTER" : w == "SELECT" && first == "INSERT" && !values;
                        if (first != null && starters.Contains(w) && !goesOn) { res.Add(s.Substring(start, i - start)); start = i; first = null; }
                        if (first == null) { first = w; values = sawSet = false; }
                        else if (w == "VALUES") values = true;
                        else if (w == "SET") sawSet = true;
                    }
                    i = j - 1;
                }
            }
            res.Add(s.Substring(start));
            return res.Where(x => x.Trim().Length > 0).ToList();
        }

        static bool IsWord(char c) => char.IsLetterOrDigit(c) || c == '_' || c == '@' || c == '#' || c == '$';

        void Statement(string s, List<string> lits, Dictionary<string, object> prms, TokenWriter w, bool inProc)
        {
            int done = inProc ? 0xFF : 0xFD;
            string first = Regex.Match(s, @"^\w+").Value.ToUpperInvariant();
            Match m;
            switch (first)
            {
                case "DECLARE":
                    foreach (string item in SplitTop(s.Substring(7)))
                    {
                        // An initial value, as in DECLARE @n int = 5, or a table variable fails
                        // this pattern and gives error 102, though SQL Server accepts both.
                        m = Regex.Match(item, @"^\s*(@\w+)\s+(?:AS\s+)?(\w+(?:\s*\([^)]*\))?)\s*$", I);
                        if (!m.Success) throw new SqlError(102, "Incorrect syntax near 'DECLARE'.");
                        varTypes[m.Groups[1].Value] = m.Groups[2].Value;
                        vars[m.Groups[1].Value] = null;
                    }
                    return;
                case "SET":
                    if ((m = Regex.Match(s, @"^SET\s+FMTONLY\s+(ON|OFF)", I)).Success) fmtOnly = m.Groups[1].Value.ToUpperInvariant() == "ON";
                    else if ((m = Regex.Match(s, @"^SET\s+NO_BROWSETABLE\s+(ON|OFF)", I)).Success) browse = m.Groups[1].Value.ToUpperInvariant() == "ON";
                    return;   // other SET options: no-ops
                case "ALTER":
                    if (Regex.IsMatch(s, @"^ALTER\s+DATABASE\b", I)) return;   // e.g. SET ENABLE_BROKER
                    break;
                case "SELECT":
                    if (Regex.IsMatch(s, @"^SELECT\s+@\w+\s*=", I)) { SelectAssign(s, lits, prms, w, done); return; }
                    break;
            }
            using (var cmd = Command(s, lits, prms))
            using (var r = cmd.ExecuteReader())
            {
                if (r.FieldCount > 0) { Result(r, w, done); return; }
                int cur = first == "INSERT" ? 0xC3 : first == "DELETE" ? 0xC4 : first == "UPDATE" ? 0xC5 : 0;
                w?.Done(done, cur != 0 ? 0x10 : 0, cur, cur != 0 ? r.RecordsAffected : 0);
            }
        }

        // select @a = x, @b = y from ..: each variable takes the value of the last row; no row leaves it as it was.
        void SelectAssign(string s, List<string> lits, Dictionary<string, object> prms, TokenWriter w, int done)
        {
            string body = s.Substring(6);
            var from = Regex.Matches(body, @"\bFROM\b", RegexOptions.IgnoreCase).Cast<Match>()
                .FirstOrDefault(f => body.Take(f.Index).Count(c => c == '(') == body.Take(f.Index).Count(c => c == ')'));
            string list = from == null ? body : body.Substring(0, from.Index), rest = from == null ? "" : body.Substring(from.Index);
            var names = new List<string>();
            var exprs = new List<string>();
            foreach (string item in SplitTop(list))
            {
                var m = Regex.Match(item, @"^\s*(@\w+)\s*=\s*(.*)$", I);
                if (!m.Success) throw new SqlError(141, "A SELECT statement that assigns a value to a variable must not be combined with data-retrieval operations.");
                names.Add(m.Groups[1].Value);
                exprs.Add(m.Groups[2].Value);
            }
            var rows = Query("SELECT " + string.Join(", ", exprs) + " " + rest, lits, prms);
            if (rows.Count > 0) for (int i = 0; i < names.Count; i++) Assign(names[i], rows[rows.Count - 1][i]);
            w?.Done(done, 0x10, 0xC1, rows.Count);
        }

        List<object[]> Query(string s, List<string> lits, Dictionary<string, object> prms)
        {
            var rows = new List<object[]>();
            using (var cmd = Command(s, lits, prms))
            using (var r = cmd.ExecuteReader())
                while (r.Read())
                {
                    var v = new object[r.FieldCount];
                    for (int i = 0; i < v.Length; i++) v[i] = r.IsDBNull(i) ? null : r.GetValue(i);
                    rows.Add(v);
                }
            return rows;
        }

        void Assign(string name, object value)
        {
            if (!varTypes.TryGetValue(name, out string type)) throw new SqlError(137, "Must declare the scalar variable \"" + name + "\".");
            // A number type takes the value as a number (a text such as '30' from a code column included).
            try { vars[name] = value != null && Regex.IsMatch(type, @"^((big|small|tiny)?int|bit|decimal|numeric|float|real)\b", I) ? Convert.ToDouble(value, CultureInfo.InvariantCulture) : value; }
            catch (FormatException) { throw new SqlError(8114, "Error converting data type nvarchar to " + Regex.Match(type, @"^\w+").Value + "."); }
        }

        SqliteCommand Command(string masked, List<string> lits, Dictionary<string, object> prms)
        {
            string name = "'" + database.Replace("'", "''") + "'";
            // db_name(), and sys.databases as this database with no Service Broker (ALTER DATABASE is a no-op here).
            string t = Regex.Replace(Translate(masked), @"\bdb_name\s*\(\s*\)|\bsys\.databases\b",
                m => m.Value[0] == 'd' || m.Value[0] == 'D' ? name : "(SELECT " + name + " AS name, 0 AS is_broker_enabled)", I);
            var cmd = new SqliteCommand(Restore(t, lits), Cn);
            foreach (Match m in Regex.Matches(t, @"(?<![\w@])@\w+"))
            {
                if (cmd.Parameters.Contains(m.Value)) continue;
                if (!(prms != null && prms.TryGetValue(m.Value, out object v)) && !vars.TryGetValue(m.Value, out v))
                    throw new SqlError(137, "Must declare the scalar variable \"" + m.Value + "\".");
                cmd.Parameters.Add(new SqliteParameter(m.Value, v == null ? DBNull.Value
                    : v is DateTime d ? d.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture)
                    : v is bool b ? (b ? 1L : 0L) : v is decimal dm ? (double)dm : v));
            }
            return cmd;
        }

        // The translation works on the statement with its string literals masked out.
        static string Translate(string s)
        {
            s = Regex.Replace(s, @"(?<![\w.])N(?=\u0001)", "");
            s = Regex.Replace(s, @"\b(?:master\.(?:dbo)?\.|sys\.)?syslogins\b", m => SysLogins(), I);
            s = Regex.Replace(s, @"\bgetdate\s*\(\s*\)", "strftime('%Y-%m-%d %H:%M:%f','now','localtime')", I);
            s = Regex.Replace(s, @"\bisnull\s*\(", "ifnull(", I);
            s = Regex.Replace(s, @"\blen\s*\(", "length(", I);
            s = Regex.Replace(s, @"\(\s*max\s*\)", "(-1)", I);
            // TOP is rewritten only when the statement begins with SELECT TOP; a TOP in a subquery
            // or in INSERT, UPDATE or DELETE reaches SQLite unchanged, unlike SQL Server, which
            // accepts it there.
            var top = Regex.Match(s, @"^\s*select\s+top\s*\(?\s*(\d+)\s*\)?", I);
            if (top.Success) s = "SELECT " + s.Substring(top.Length) + " LIMIT " + top.Groups[1].Value;
            // dateadd(mi, n, d), innermost first
            for (Match m; (m = Regex.Match(s, @"\bdateadd\s*\(", I | RegexOptions.RightToLeft)).Success;)
            {
                var args = new List<string>();
                int depth = 0, argStart = m.Index + m.Length, end = s.Length;
                for (int j = argStart - 1; j < s.Length; j++)
                {
                    if (s[j] == '(') depth++;
                    else if ((s[j] == ')' && --depth == 0) || (s[j] == ',' && depth == 1))
                    {
                        args.Add(s.Substring(argStart, j - argStart));
                        argStart = j + 1;
                        if (s[j] == ')') { end = j; break; }
                    }
                }
                if (args.Count != 3) throw new SqlError(174, "The dateadd function requires 3 argument(s).");
                string unit = args[0].Trim().ToLowerInvariant();
                if (unit != "mi" && unit != "n" && unit != "minute") throw new SqlError(155, "'" + unit + "' is not a dateadd option of this stand-in (minutes only).");
                s = s.Substring(0, m.Index) + "strftime('%Y-%m-%d %H:%M:%f'," + args[2] + ",(" + args[1] + ")||' minutes')" + s.Substring(end + 1);
            }
            return s;
        }

        static string Restore(string s, List<string> lits) => Regex.Replace(s, "\u0001(\\d+)\u0002", m => lits[int.Parse(m.Groups[1].Value)]);

        static string SysLogins()
        {
            lock (Program.Logins)
            {
                if (Program.Logins.Count == 0) return "(SELECT NULL AS name, NULL AS dbname WHERE 0)";
                return "(" + string.Join(" UNION ", Program.Logins.Select(l => "SELECT '" + l[0].Replace("'", "''") + "' AS name, '" + l[1].Replace("'", "''") + "' AS dbname")) + ")";
            }
        }

        // Splits at commas outside parentheses.
        static List<string> SplitTop(string s)
        {
            var res = new List<string>();
            int depth = 0, start = 0;
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '(') depth++;
                else if (s[i] == ')') depth--;
                else if (s[i] == ',' && depth == 0) { res.Add(s.Substring(start, i - start)); start = i + 1; }
            }
            res.Add(s.Substring(start));
            return res;
        }

        void Result(SqliteDataReader r, TokenWriter w, int done)
        {
            int n = r.FieldCount;
            var schema = browse ? r.GetSchemaTable() : null;
            var rows = new List<object[]>();
            var decl = new string[n];
            // FMTONLY only keeps the rows from being read here, because the statement has already
            // run: an INSERT, UPDATE or DELETE sent under FMTONLY ON changes data, which SQL
            // Server would not do.
            while (!fmtOnly && r.Read())
            {
                var v = new object[n];
                for (int i = 0; i < n; i++)
                {
                    if (rows.Count == 0) decl[i] = DeclType(r, i);
                    v[i] = r.IsDBNull(i) ? null : r.GetValue(i);
                }
                rows.Add(v);
            }
            if (rows.Count == 0) for (int i = 0; i < n; i++) decl[i] = DeclType(r, i);
            var cols = new Column[n];
            for (int i = 0; i < n; i++)
            {
                string name = r.GetName(i);
                cols[i] = Column.From(Regex.IsMatch(name, @"^\w+$") ? name : "", decl[i], rows.Select(x => x[i]).ToList());
                foreach (var row in rows) row[i] = cols[i].Convert(row[i]);
            }
            if (w == null) return;
            w.ColMetadata(cols);
            if (browse) w.BrowseInfo(schema);
            foreach (var row in rows) w.Row(cols, row);
            w.Done(done, 0x10, 0xC1, rows.Count);
        }

        static string DeclType(SqliteDataReader r, int i)
        {
            try { return r.GetDataTypeName(i) ?? ""; } catch { return ""; }
        }

        public void Begin(TokenWriter w)
        {
            // BEGIN IMMEDIATE reserves the whole database file for writing, so another session's
            // write waits, up to the busy timeout set when the database was opened, until this one
            // ends; SQL Server locks only what is touched.
            Program.Exec(Cn, "BEGIN IMMEDIATE");   // takes the write lock now, as SQL Server would on the first write
            InTran = true;
            w.EnvChange(8, BitConverter.GetBytes(++tranId), new byte[0]);
        }

        public void End(bool commit, TokenWriter w)
        {
            Program.Exec(Cn, commit ? "COMMIT" : "ROLLBACK");
            InTran = false;
            w?.EnvChange(commit ? 9 : 10, new byte[0], BitConverter.GetBytes(tranId));
        }
    }
}
