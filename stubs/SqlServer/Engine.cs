// A stand-in for SQL Server's query processor: runs the T-SQL this program sends on a SQLite file
// (Mono.Data.Sqlite), translating what SQLite lacks: [dbo]. names, TOP, CONVERT, SCOPE_IDENTITY(),
// IF [NOT] EXISTS ... BEGIN ... END [ELSE ...], DBCC CHECKIDENT, CREATE TABLE with IDENTITY, and
// text values ('true'/'false', '', dates) written into bit, numeric and datetime columns, numbers into datetime columns.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServer
{
    // The outcome of one statement: a result set (Names, Kinds, Rows) or a row count (-1: none)
    class Result
    {
        public string[] Names;
        public char[] Kinds;
        public List<object[]> Rows = new List<object[]>();
        public int Count = -1;
    }

    // A parsed statement: a simple one (T), a BEGIN ... END block (Body) or an IF (T the condition)
    class Node
    {
        public List<string> T;
        public List<Node> Body;
        public Node Then, Else;
    }

    class Engine
    {
        static readonly Regex Tok = new Regex(@"\s+|--[^\n]*|'(?:[^']|'')*'|\[[^\]]*\]|\d+(?:\.\d*)?(?:[eE][-+]?\d+)?|\.\d+|[\w@]+|<=|>=|<>|!=|.");
        static readonly string[] Starts = { "SELECT", "INSERT", "UPDATE", "DELETE", "IF", "BEGIN", "CREATE" };
        static readonly CultureInfo Us = CultureInfo.GetCultureInfo("en-US");
        readonly SqliteConnection db;
        public readonly Dictionary<string, object> Args = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public Engine(string file)
        {
            db = new SqliteConnection("Data Source=" + file);
            db.Open();
            Exec("PRAGMA busy_timeout=10000");
        }

        public void Close() { db.Close(); }

        public void Exec(string sqlite) { Query(sqlite, false); }

        // Runs a T-SQL batch, handing each statement's outcome to emit
        public void Run(string sql, Action<Result> emit)
        {
            var t = Tok.Matches(sql).Cast<Match>().Select(m => m.Value).Where(s => !char.IsWhiteSpace(s[0]) && !s.StartsWith("--")).ToList();
            for (int i = 0; Skip(t, ref i); ) Do(Parse(t, ref i), emit);
        }

        static string Up(string s) { return s.ToUpperInvariant(); }
        static string Unq(string s) { return s.Trim('[', ']'); }

        static bool Skip(List<string> t, ref int i)
        {
            while (i < t.Count && t[i] == ";") i++;
            return i < t.Count;
        }

        static Node Parse(List<string> t, ref int i)
        {
            string k = Up(t[i]);
            if (k == "IF")
            {
                i++;
                var n = new Node { T = Until(t, ref i) };
                n.Then = Parse(t, ref i);
                if (Skip(t, ref i) && Up(t[i]) == "ELSE") { i++; n.Else = Parse(t, ref i); }
                return n;
            }
            if (k == "BEGIN")
            {
                var n = new Node { Body = new List<Node>() };
                for (i++; Skip(t, ref i) && Up(t[i]) != "END"; ) n.Body.Add(Parse(t, ref i));
                i++;
                return n;
            }
            return new Node { T = Until(t, ref i) };
        }

        // The tokens of one statement (or of an IF condition): up to ';', END, ELSE or the next statement
        static List<string> Until(List<string> t, ref int i)
        {
            var s = new List<string>();
            for (int depth = 0; i < t.Count; s.Add(t[i++]))
            {
                string k = Up(t[i]);
                depth += k == "(" ? 1 : k == ")" ? -1 : 0;
                if (depth == 0 && (k == ";" || k == "END" || k == "ELSE" || s.Count > 0 && Starts.Contains(k) && !(k == "SELECT" && Up(s[0]) == "CREATE"))) break;
            }
            if (s.Count == 0) throw new Exception("Incorrect syntax near '" + (i < t.Count ? t[i] : ";") + "'.");
            return s;
        }

        void Do(Node n, Action<Result> emit)
        {
            if (n == null) return;
            if (n.Body != null) foreach (var b in n.Body) Do(b, emit);
            else if (n.Then != null) Do(Convert.ToInt64(Query("SELECT CASE WHEN " + Sql(n.T) + " THEN 1 ELSE 0 END", false).Rows[0][0]) == 1 ? n.Then : n.Else, emit);
            else emit(Simple(n.T));
        }

        Result Simple(List<string> t)
        {
            string k = Up(t[0]);
            if (k == "DBCC") return Reseed(t[3], t[7]);
            if (k == "CREATE" && Up(t[1]) == "TABLE") t = Table(t);
            if (k == "INSERT" || k == "UPDATE") t = Typed(t);
            return Query(Sql(t), k == "INSERT" || k == "UPDATE" || k == "DELETE");
        }

        // DBCC CHECKIDENT (T, RESEED, n): the next identity is n for a table never filled, else n + 1
        Result Reseed(string table, string n)
        {
            var name = Query("SELECT name FROM sqlite_master WHERE type='table' AND name=" + Arg(table) + " COLLATE NOCASE", false).Rows.Select(r => r[0]).FirstOrDefault();
            if (name == null) throw new Exception("Cannot find a table or object with the name '" + table + "'.");
            if (Query("UPDATE sqlite_sequence SET seq=" + Arg(long.Parse(n)) + " WHERE name=" + Arg(name), true).Count == 0)
                Exec("INSERT INTO sqlite_sequence (name, seq) VALUES (" + Arg(name) + ", " + Arg(long.Parse(n) - 1) + ")");
            return null;
        }

        // CREATE TABLE: an IDENTITY column becomes SQLite's AUTOINCREMENT key (another key stays unique),
        // text compares ignore case
        static List<string> Table(List<string> t)
        {
            int open = t.IndexOf("("), depth = 0;
            bool ident = t.Any(x => Up(x) == "IDENTITY");
            var o = t.Take(open + 1).ToList();
            var item = new List<string>();
            for (int i = open + 1; depth >= 0; i++)
            {
                depth += t[i] == "(" ? 1 : t[i] == ")" ? -1 : 0;
                if (depth > 0 || t[i] != "," && depth == 0) { item.Add(t[i]); continue; }
                // The whole IDENTITY column definition, seed, increment and NOT NULL included,
                // becomes an AUTOINCREMENT key that SQLite starts at 1 and steps by 1. SQL Server
                // honours the seed and increment, so IDENTITY(100,5) numbers rows 100, 105, 110
                // there but 1, 2, 3 here.
                if (item.Any(x => Up(x) == "IDENTITY")) o.AddRange(new[] { item[0], "INTEGER", "PRIMARY", "KEY", "AUTOINCREMENT" });
                else
                {
                    for (int j = 0; j < item.Count; j++)
                        if (Up(item[j]) == "PRIMARY" && ident) { o.Add("UNIQUE"); j++; }
                        else if (item[j] == "(" && Up(item[j + 1]) == "MAX") j += 2;
                        else o.Add(item[j]);
                    if (Kind(item[1]) == 's') o.AddRange(new[] { "COLLATE", "NOCASE" });
                }
                o.Add(t[i]);
                item.Clear();
            }
            return o;
        }

        // INSERT/UPDATE: a text or parameter value is converted as SQL Server does for its column's type
        List<string> Typed(List<string> t)
        {
            int j = Up(t[0]) == "INSERT" ? 2 : 1;
            while (j + 2 < t.Count && t[j + 1] == ".") j += 2;
            var types = Query("PRAGMA table_info(" + t[j] + ")", false).Rows.ToDictionary(r => (string)r[1], r => (string)r[2], StringComparer.OrdinalIgnoreCase);
            var pairs = new List<KeyValuePair<string, int>>();
            if (Up(t[0]) == "INSERT" && t[j + 1] == "(")
            {
                int c = t.IndexOf(")", j), v = t.FindIndex(c, x => Up(x) == "VALUES") + 1;
                var cols = t.Skip(j + 2).Take(c - j - 2).Where(x => x != ",").ToList();
                for (int i = 0; i < cols.Count && t[v] != ")"; i++)
                {
                    int start = v + 1, depth = 0;
                    for (v++; depth > 0 || t[v] != "," && t[v] != ")"; v++) depth += t[v] == "(" ? 1 : t[v] == ")" ? -1 : 0;
                    if (v == start + 1) pairs.Add(new KeyValuePair<string, int>(cols[i], start));
                }
            }
            else if (Up(t[0]) == "UPDATE")
                for (int i = j + 2; i + 1 < t.Count; i++)
                    if (t[i] == "=" && (t[i - 2] == "," || Up(t[i - 2]) == "SET") && (i + 2 == t.Count || t[i + 2] == "," || Up(t[i + 2]) == "WHERE"))
                        pairs.Add(new KeyValuePair<string, int>(t[i - 1], i + 1));
            foreach (var p in pairs)
            {
                string v = t[p.Value], type;
                object value = v.StartsWith("'") ? v.Substring(1, v.Length - 2).Replace("''", "'") : v.StartsWith("@") && Args.ContainsKey(v) ? Args[v] : null;
                if (value is string && types.TryGetValue(Unq(p.Key), out type)) t[p.Value] = Arg(ToColumn((string)value, Kind(type), v.StartsWith("'") ? "varchar" : "nvarchar"));
                else if (char.IsDigit(v[0]) && types.TryGetValue(Unq(p.Key), out type) && Kind(type) == 'd') t[p.Value] = Arg(new DateTime(1900, 1, 1).AddDays(double.Parse(v, Us)));
            }
            return t;
        }

        // from: the SQL type of the text, varchar for a literal and nvarchar for a parameter
        static object ToColumn(string s, char kind, string from)
        {
            if (kind == 'x' && (s.Equals("true", StringComparison.OrdinalIgnoreCase) || s.Equals("false", StringComparison.OrdinalIgnoreCase))) return s.Length == 4;
            if (s.Trim() == "" && "ifx".IndexOf(kind) >= 0) return 0;
            long n;
            double f;
            if (kind == 'i' && !long.TryParse(s, NumberStyles.Integer, Us, out n)) throw new Exception("Conversion failed when converting the " + from + " value '" + s + "' to data type int.");
            if (kind == 'f' && !double.TryParse(s, NumberStyles.Float, Us, out f)) throw new Exception("Error converting data type " + from + " to float.");
            DateTime d;
            if (kind != 'd') return s;
            if (s.Trim() == "") return new DateTime(1900, 1, 1);
            if (!DateTime.TryParse(s, Us, DateTimeStyles.None, out d)) throw new Exception("Conversion failed when converting date and/or time from character string.");
            return d;
        }

        // The kind of a declared type: i int, f float, x bit, d datetime, s text, \0 none
        static char Kind(string type)
        {
            type = type.ToLowerInvariant();
            return type.Contains("int") ? 'i' : type.Contains("float") ? 'f' : type.Contains("bit") ? 'x' : type.Contains("date") ? 'd'
                : type.Contains("char") || type.Contains("text") ? 's' : '\0';
        }

        string Arg(object value)
        {
            string name = "@__" + Args.Count;
            Args[name] = value;
            return name;
        }

        // T-SQL tokens to SQLite text
        static string Sql(List<string> t)
        {
            var o = new List<string>();
            var limit = new Dictionary<int, string>();
            int depth = 0;
            for (int i = 0; i < t.Count; i++)
            {
                string s = t[i], u = Up(s);
                if (Unq(u) == "DBO" && t[i + 1] == ".") { i++; continue; }
                if (u == "TOP")
                {
                    limit[depth] = t[i + 1] == "(" ? t[i + 2] : t[i + 1];
                    i += t[i + 1] == "(" ? 3 : 1;
                    continue;
                }
                if (u == "CONVERT" && t[i + 1] == "(")
                {
                    int c = t.IndexOf(",", i), e = c, d = 0;
                    for (; d > 0 || t[e] != ")" && (t[e] != "," || e == c); e++) d += t[e] == "(" ? 1 : t[e] == ")" ? -1 : 0;
                    string type = string.Concat(t.Skip(i + 2).Take(c - i - 2)).ToLowerInvariant();
                    // CONVERT to a datetime type becomes CAST AS TEXT, so the value is neither
                    // parsed nor checked. SQL Server converts it to a date and fails on text that
                    // is not one.
                    string cast = "CAST(" + Sql(t.Skip(c + 1).Take(e - c - 1).ToList()) + " AS " + (Kind(type) == 'i' ? "INTEGER" : Kind(type) == 'f' ? "REAL" : "TEXT") + ")";
                    var n = Regex.Match(type, @"char\((\d+)\)");
                    o.Add(n.Success ? "substr(" + cast + ", 1, " + n.Groups[1].Value + ")" : cast);
                    while (t[e] != ")") e++;
                    i = e;
                    continue;
                }
                if (u == "(") depth++;
                if (u == ")")
                {
                    if (limit.ContainsKey(depth)) { o.Add("LIMIT " + limit[depth]); limit.Remove(depth); }
                    depth--;
                }
                o.Add(u == "SCOPE_IDENTITY" ? "last_insert_rowid" : s);
            }
            if (limit.ContainsKey(0)) o.Add("LIMIT " + limit[0]);
            return string.Join(" ", o);
        }

        Result Query(string sql, bool counted)
        {
            using (var cmd = db.CreateCommand())
            {
                cmd.CommandText = sql;
                foreach (var a in Args)
                    if (Regex.IsMatch(sql, a.Key + @"\b", RegexOptions.IgnoreCase))
                        cmd.Parameters.AddWithValue(a.Key, a.Value is DateTime ? ((DateTime)a.Value).ToString("yyyy-MM-dd HH:mm:ss.fff") : a.Value is bool ? ((bool)a.Value ? 1 : 0) : a.Value);
                using (var r = cmd.ExecuteReader())
                {
                    var res = new Result();
                    if (r.FieldCount == 0)
                    {
                        if (counted) res.Count = r.RecordsAffected;
                        return res;
                    }
                    res.Names = new string[r.FieldCount];
                    res.Kinds = new char[r.FieldCount];
                    for (int i = 0; i < r.FieldCount; i++) res.Kinds[i] = Kind(r.GetDataTypeName(i));
                    while (r.Read())
                    {
                        var row = new object[r.FieldCount];
                        r.GetValues(row);
                        res.Rows.Add(row);
                    }
                    for (int i = 0; i < r.FieldCount; i++)
                    {
                        res.Names[i] = r.GetName(i);
                        var values = res.Rows.Select(x => x[i]).Where(x => !(x is DBNull)).ToList();
                        if (res.Kinds[i] == '\0')
                            res.Kinds[i] = values.Any(x => x is string) || values.Count == 0 ? 's' : values.Any(x => x is double) ? 'f' : 'i';
                    }
                    res.Count = res.Rows.Count;
                    return res;
                }
            }
        }
    }
}
