// Stand-in for SQL Server, used because a real SQL Server can't be had here.
// Keeps the tables in a SQLite file, loads the T-SQL setup script into it, stores each
// CREATE PROCEDURE in the table __procedures and runs a procedure's statements on call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStub
{
    /// <summary>One result of one statement: a result set (Columns != null) or a row count.</summary>
    public class StatementResult
    {
        public List<string> Columns;
        public List<string> ColumnTypes;   // declared SQLite types, may be empty
        public List<object[]> Rows;
        public int Count;
        public bool IsSelect { get { return Columns != null; } }
    }

    /// <summary>An error that goes back to the client as an ERROR token.</summary>
    public class SqlError : Exception
    {
        public int Number;
        public SqlError(int number, string message) : base(message) { Number = number; }
    }

    public class Database
    {
        readonly SqliteConnection m_Conn;
        readonly object m_Lock = new object();

        public Database(string dataFile, string scriptPath)
        {
            bool isNew = !File.Exists(dataFile);
            if (isNew && scriptPath == null)
                throw new Exception("no setup script found (DirectoryGateDO/DirectoryGate.sql)");
            m_Conn = new SqliteConnection("Data Source=" + dataFile);
            m_Conn.Open();
            if (isNew)
            {
                try { LoadScript(File.ReadAllText(scriptPath)); }
                catch { m_Conn.Close(); SqliteConnection.ClearAllPools(); File.Delete(dataFile); throw; }
            }
        }

        void LoadScript(string script)
        {
            using (SqliteTransaction tx = m_Conn.BeginTransaction())
            {
                Exec("CREATE TABLE IF NOT EXISTS __procedures (name TEXT PRIMARY KEY COLLATE NOCASE, params TEXT, body TEXT)", tx);
                foreach (string batch in Regex.Split(script, @"^\s*GO\s*;?\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                {
                    string text = StripComments(batch).Trim();
                    Match m = Regex.Match(text, @"^CREATE\s+(?:OR\s+ALTER\s+)?PROC(?:EDURE)?\s+([\w\.\[\]]+)(.*?)\bAS\b(.*)$",
                        RegexOptions.Singleline | RegexOptions.IgnoreCase);
                    if (m.Success)
                    {
                        using (SqliteCommand cmd = new SqliteCommand("INSERT OR REPLACE INTO __procedures VALUES (@n, @p, @b)", m_Conn, tx))
                        {
                            cmd.Parameters.AddWithValue("@n", PlainName(m.Groups[1].Value));
                            cmd.Parameters.AddWithValue("@p", m.Groups[2].Value.Trim().Trim('(', ')').Trim());
                            cmd.Parameters.AddWithValue("@b", m.Groups[3].Value.Trim());
                            cmd.ExecuteNonQuery();
                        }
                        continue;
                    }
                    foreach (string st in SplitStatements(text))
                    {
                        if (IsIgnored(st)) continue;
                        Exec(Translate(st), tx);
                    }
                }
                tx.Commit();
            }
        }

        void Exec(string sql, SqliteTransaction tx)
        {
            using (SqliteCommand cmd = new SqliteCommand(sql, m_Conn, tx)) cmd.ExecuteNonQuery();
        }

        /// <summary>Runs a stored procedure. Parameter names match with or without "@", ignoring case.</summary>
        public List<StatementResult> RunProcedure(string name, List<KeyValuePair<string, object>> args)
        {
            // Every call holds one lock over the single SQLite connection, so requests from all
            // sessions run one at a time, unlike SQL Server, which runs requests from different
            // sessions side by side.
            lock (m_Lock)
            {
                string paramText = null, body = null;
                using (SqliteCommand cmd = new SqliteCommand("SELECT params, body FROM __procedures WHERE name = @n", m_Conn))
                {
                    // Only the part after the last dot is looked up, so a schema prefix is ignored
                    // and dbo.X and any other schema's X find the same procedure, unlike SQL
                    // Server, where schemas keep procedures apart.
                    cmd.Parameters.AddWithValue("@n", PlainName(name));
                    using (SqliteDataReader r = cmd.ExecuteReader())
                    {
                        if (r.Read()) { paramText = r.GetString(0); body = r.GetString(1); }
                    }
                }
                if (body == null)
                    throw new SqlError(2812, "Could not find stored procedure '" + name + "'.");

                // Declared parameters, with their defaults; call values replace them by name.
                Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                List<string> declared = new List<string>();
                foreach (string decl in SplitTopLevel(paramText, ','))
                {
                    Match m = Regex.Match(decl.Trim(), @"^@(\w+)[^=]*(?:=\s*(.+?))?(?:\s+(?:OUT|OUTPUT|READONLY))?$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                    if (!m.Success) continue;
                    declared.Add(m.Groups[1].Value);
                    values[m.Groups[1].Value] = m.Groups[2].Success ? Literal(m.Groups[2].Value.Trim()) : null;
                }
                foreach (KeyValuePair<string, object> a in args)
                {
                    string key = a.Key.TrimStart('@');
                    if (key.Length == 0) continue;
                    if (!values.ContainsKey(key))
                        throw new SqlError(8145, "@" + key + " is not a parameter for procedure " + name + ".");
                    values[key] = a.Value;
                }
                foreach (string d in declared)
                {
                    bool given = false;
                    foreach (KeyValuePair<string, object> a in args)
                        if (string.Equals(a.Key.TrimStart('@'), d, StringComparison.OrdinalIgnoreCase)) given = true;
                    if (!given && values[d] == null && !HasDefault(paramText, d))
                        throw new SqlError(201, "Procedure or function '" + name + "' expects parameter '@" + d + "', which was not supplied.");
                }
                return RunStatements(StripBeginEnd(body), values);
            }
        }

        /// <summary>Runs a SQL batch sent as text (rarely needed: the program only calls procedures).</summary>
        public List<StatementResult> RunBatch(string sql, List<KeyValuePair<string, object>> args)
        {
            lock (m_Lock)
            {
                Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                foreach (KeyValuePair<string, object> a in args) values[a.Key.TrimStart('@')] = a.Value;
                return RunStatements(sql, values);
            }
        }

        List<StatementResult> RunStatements(string sql, Dictionary<string, object> values)
        {
            List<StatementResult> results = new List<StatementResult>();
            // All statements of one call share one transaction that is committed only at the end,
            // so a failing statement undoes the earlier ones, unlike SQL Server in its default
            // autocommit mode, where each finished statement stays committed.
            using (SqliteTransaction tx = m_Conn.BeginTransaction())
            {
                foreach (string raw in SplitStatements(StripComments(sql)))
                {
                    if (IsIgnored(raw)) continue;
                    // Parameter references take the declared spelling, so the case used by the caller does not matter.
                    string st = Regex.Replace(Translate(raw), @"@(\w+)", mm =>
                    {
                        foreach (string k in values.Keys)
                            if (string.Equals(k, mm.Groups[1].Value, StringComparison.OrdinalIgnoreCase)) return "@" + k;
                        return mm.Value;
                    });
                    using (SqliteCommand cmd = new SqliteCommand(st, m_Conn, tx))
                    {
                        foreach (KeyValuePair<string, object> v in values)
                            if (Regex.IsMatch(st, "@" + v.Key + @"\b"))
                                cmd.Parameters.AddWithValue("@" + v.Key, v.Value ?? DBNull.Value);
                        try
                        {
                            using (SqliteDataReader r = cmd.ExecuteReader())
                            {
                                StatementResult res = new StatementResult();
                                if (r.FieldCount > 0)
                                {
                                    res.Columns = new List<string>();
                                    res.ColumnTypes = new List<string>();
                                    res.Rows = new List<object[]>();
                                    for (int i = 0; i < r.FieldCount; i++)
                                    {
                                        res.Columns.Add(r.GetName(i));
                                        string t = "";
                                        try { t = r.GetDataTypeName(i) ?? ""; } catch { }
                                        res.ColumnTypes.Add(t);
                                    }
                                    while (r.Read())
                                    {
                                        object[] row = new object[r.FieldCount];
                                        r.GetValues(row);
                                        res.Rows.Add(row);
                                    }
                                    res.Count = res.Rows.Count;
                                }
                                else
                                {
                                    res.Count = Math.Max(0, r.RecordsAffected);
                                }
                                results.Add(res);
                            }
                        }
                        catch (SqliteException e)
                        {
                            // Every SQLite error comes back as number 50000 with SQLite's message,
                            // where SQL Server sends the number and text of the actual error.
                            throw new SqlError(50000, e.Message);
                        }
                    }
                }
                tx.Commit();
            }
            return results;
        }

        // ---- small text helpers ----

        static bool IsIgnored(string st)
        {
            string s = st.Trim();
            // SET, USE, PRINT, CREATE DATABASE and RETURN statements are skipped rather than run,
            // so a SET of a variable has no effect and the statements after a RETURN still run,
            // while SQL Server runs them and stops at RETURN.
            return s.Length == 0 || Regex.IsMatch(s, @"^(SET|USE|PRINT|CREATE\s+DATABASE|RETURN)\b", RegexOptions.IgnoreCase);
        }

        /// <summary>Turns the few T-SQL spellings the script may use into SQLite ones.</summary>
        static string Translate(string st)
        {
            st = Regex.Replace(st, @"\[?dbo\]?\.", "", RegexOptions.IgnoreCase);
            st = Regex.Replace(st, @"\(\s*MAX\s*\)", "", RegexOptions.IgnoreCase);
            st = Regex.Replace(st, @"COLLATE\s+\w+_CI_\w+", "COLLATE NOCASE", RegexOptions.IgnoreCase);
            st = Regex.Replace(st, @"COLLATE\s+\w+_CS_\w+", "", RegexOptions.IgnoreCase);
            st = Regex.Replace(st, @"(?<![\w'])N'", "'");
            return st;
        }

        static string PlainName(string name)
        {
            string n = name.Replace("[", "").Replace("]", "");
            int dot = n.LastIndexOf('.');
            return dot >= 0 ? n.Substring(dot + 1) : n;
        }

        static string StripBeginEnd(string body)
        {
            Match m = Regex.Match(body.Trim(), @"^BEGIN\b(.*)\bEND\s*;?$", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            return m.Success ? m.Groups[1].Value : body;
        }

        static bool HasDefault(string paramText, string name)
        {
            foreach (string decl in SplitTopLevel(paramText, ','))
                if (Regex.IsMatch(decl.Trim(), "^@" + name + @"\b[^=]*=", RegexOptions.IgnoreCase)) return true;
            return false;
        }

        static object Literal(string s)
        {
            if (s.Equals("NULL", StringComparison.OrdinalIgnoreCase)) return null;
            long l;
            if (long.TryParse(s, out l)) return l;
            if (s.StartsWith("N'")) s = s.Substring(1);
            if (s.StartsWith("'") && s.EndsWith("'") && s.Length >= 2) return s.Substring(1, s.Length - 2).Replace("''", "'");
            return s;
        }

        static string StripComments(string sql)
        {
            StringBuilder sb = new StringBuilder();
            bool inStr = false;
            for (int i = 0; i < sql.Length; i++)
            {
                char c = sql[i];
                if (c == '\'') inStr = !inStr;
                if (!inStr && c == '-' && i + 1 < sql.Length && sql[i + 1] == '-')
                {
                    while (i < sql.Length && sql[i] != '\n') i++;
                    sb.Append('\n');
                    continue;
                }
                if (!inStr && c == '/' && i + 1 < sql.Length && sql[i + 1] == '*')
                {
                    int end = sql.IndexOf("*/", i + 2);
                    i = end < 0 ? sql.Length : end + 1;
                    sb.Append(' ');
                    continue;
                }
                sb.Append(c);
            }
            return sb.ToString();
        }

        static List<string> SplitStatements(string sql)
        {
            return SplitTopLevel(sql, ';');
        }

        /// <summary>Splits on sep outside quotes and parentheses.</summary>
        static List<string> SplitTopLevel(string text, char sep)
        {
            List<string> parts = new List<string>();
            StringBuilder sb = new StringBuilder();
            bool inStr = false;
            int depth = 0;
            foreach (char c in text)
            {
                if (c == '\'') inStr = !inStr;
                if (!inStr && c == '(') depth++;
                if (!inStr && c == ')') depth--;
                if (!inStr && depth == 0 && c == sep)
                {
                    if (sb.ToString().Trim().Length > 0) parts.Add(sb.ToString().Trim());
                    sb.Clear();
                    continue;
                }
                sb.Append(c);
            }
            if (sb.ToString().Trim().Length > 0) parts.Add(sb.ToString().Trim());
            return parts;
        }
    }
}
