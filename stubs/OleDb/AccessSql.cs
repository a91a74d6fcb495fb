// Part of the Jet OLE DB stand-in (see OleDb.cs): turns the Access SQL the program sends into
// SQLite, and stands in for Jet's datediff() and its Excel 8.0 external source.
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// Translate first swaps any Excel source for a temp table loaded from that sheet. It then
    /// rewrites the rest of the text in one left-to-right pass, holding each top n under its
    /// bracket depth until that depth closes. Parameter values get the same date and yes/no
    /// shaping, and datediff is answered by a SQLite function.
    /// </summary>
    internal static class AccessSql
    {
        static readonly Regex DateShape = new Regex(@"^\s*(\d{4}[-/.]\d{1,2}[-/.]\d{1,2}|\d{1,2}/\d{1,2}/\d{4})([ T]\d{1,2}:\d{2}(:\d{2}(\.\d+)?)?(\s*[AaPp][Mm])?)?\s*$");

        static readonly Regex ExcelSource = new Regex(@"from\s+\[([^\]]+)\]\s+in\s+'([^']*)'\s+'Excel[^']*'", RegexOptions.IgnoreCase);

        /// <summary>
        /// Access SQL to SQLite: "select top n" (at any depth) becomes "limit n" at the end of that
        /// select; "..." strings become '...'; True/False become 1/0; text that has the shape of a
        /// date becomes 'yyyy-MM-dd HH:mm:ss'; ? and @name parameters become positional ?; a number
        /// run into a keyword ("5and") is split; an Excel 8.0 source is loaded into a temp table.
        /// </summary>
        public static string Translate(string sql, SqliteConnection cn)
        {
            Match m = ExcelSource.Match(sql);
            if (m.Success)
            {
                LoadExcel(cn, m.Groups[1].Value, m.Groups[2].Value.Replace('\\', '/'));
                sql = sql.Substring(0, m.Index) + "from [" + m.Groups[1].Value + "]" + sql.Substring(m.Index + m.Length);
            }

            StringBuilder sb = new StringBuilder();
            Dictionary<int, string> limits = new Dictionary<int, string>();
            int depth = 0;
            string lastWord = "";
            int i = 0;
            while (i < sql.Length)
            {
                char c = sql[i];
                if (c == '\'' || c == '"')
                {
                    StringBuilder text = new StringBuilder();
                    int j = i + 1;
                    while (j < sql.Length)
                    {
                        if (sql[j] == c)
                        {
                            if (j + 1 < sql.Length && sql[j + 1] == c) { text.Append(c); j += 2; continue; }
                            break;
                        }
                        text.Append(sql[j]);
                        j++;
                    }
                    string value = text.ToString();
                    sb.Append('\'').Append((IsoDate(value) ?? value).Replace("'", "''")).Append('\'');
                    i = j + 1;
                    lastWord = "";
                }
                else if (c == '[')
                {
                    int j = sql.IndexOf(']', i);
                    if (j < 0) j = sql.Length - 1;
                    sb.Append(sql, i, j - i + 1);
                    i = j + 1;
                    lastWord = "";
                }
                else if (c == '?')
                {
                    sb.Append('?');
                    i++;
                }
                else if (c == '@' || char.IsLetter(c) || c == '_')
                {
                    int j = i + 1;
                    while (j < sql.Length && (char.IsLetterOrDigit(sql[j]) || sql[j] == '_')) j++;
                    string word = sql.Substring(i, j - i);
                    string lower = word.ToLowerInvariant();
                    if (c == '@')
                    {
                        sb.Append('?');
                    }
                    else if (lower == "top" && (lastWord == "select" || lastWord == "distinct"))
                    {
                        int k = j;
                        while (k < sql.Length && char.IsWhiteSpace(sql[k])) k++;
                        int n = k;
                        while (n < sql.Length && char.IsDigit(sql[n])) n++;
                        limits[depth] = sql.Substring(k, n - k);
                        j = n;
                    }
                    else if (lower == "true" || lower == "false")
                    {
                        sb.Append(lower == "true" ? "1" : "0");
                    }
                    else
                    {
                        sb.Append(word);
                    }
                    lastWord = lower;
                    i = j;
                }
                else if (char.IsDigit(c))
                {
                    int j = i;
                    while (j < sql.Length && (char.IsDigit(sql[j]) || sql[j] == '.')) j++;
                    sb.Append(sql, i, j - i);
                    if (j < sql.Length && char.IsLetter(sql[j])) sb.Append(' ');
                    i = j;
                    lastWord = "";
                }
                else
                {
                    if (c == '(')
                    {
                        depth++;
                    }
                    else if (c == ')')
                    {
                        AppendLimit(sb, limits, depth);
                        depth--;
                    }
                    if (!char.IsWhiteSpace(c)) lastWord = "";
                    sb.Append(c);
                    i++;
                }
            }
            AppendLimit(sb, limits, depth);
            return sb.ToString();
        }

        static void AppendLimit(StringBuilder sb, Dictionary<int, string> limits, int depth)
        {
            string n;
            if (limits.TryGetValue(depth, out n))
            {
                sb.Append(" LIMIT ").Append(n).Append(' ');
                limits.Remove(depth);
            }
        }

        /// <summary>Text with the shape of a date as 'yyyy-MM-dd HH:mm:ss', otherwise null.</summary>
        public static string IsoDate(string s)
        {
            DateTime d;
            if (DateShape.IsMatch(s)
                && (DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.None, out d)
                    || DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)))
            {
                return d.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            }
            return null;
        }

        /// <summary>
        /// A parameter value as Jet would store it: "True"/"False" and booleans as 1/0 (yes/no),
        /// dates and date-shaped text as 'yyyy-MM-dd HH:mm:ss'.
        /// </summary>
        public static object ToSqliteValue(object v)
        {
            if (v == null) return DBNull.Value;
            if (v is bool) return (bool)v ? 1 : 0;
            if (v is DateTime) return ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            string s = v as string;
            if (s != null)
            {
                if (s.Trim().Equals("True", StringComparison.OrdinalIgnoreCase)) return 1;
                if (s.Trim().Equals("False", StringComparison.OrdinalIgnoreCase)) return 0;
                return IsoDate(s) ?? s;
            }
            return v;
        }

        /// <summary>
        /// Jet's "[Sheet1$] in 'file.xls' 'Excel 8.0;'": the sheet, read as OutAccess.getExcel
        /// reads it, is loaded into a temp table of the same name for the statement; its first
        /// row names the columns.
        /// </summary>
        static void LoadExcel(SqliteConnection cn, string table, string path)
        {
            DataTable sheet = PublicMethods.OutAccess.getExcel(path).Tables[0];
            List<string> names = new List<string>();
            foreach (object name in sheet.Rows[0].ItemArray)
            {
                names.Add("[" + name + "]");
            }
            using (SqliteCommand cmd = cn.CreateCommand())
            {
                cmd.CommandText = "DROP TABLE IF EXISTS temp.[" + table + "]; CREATE TEMP TABLE [" + table + "] (" + string.Join(",", names) + ")";
                cmd.ExecuteNonQuery();
                cmd.CommandText = "INSERT INTO temp.[" + table + "] VALUES (" + string.Join(",", names.ConvertAll(x => "?")) + ")";
                for (int r = 1; r < sheet.Rows.Count; r++)
                {
                    cmd.Parameters.Clear();
                    for (int k = 0; k < names.Count; k++)
                    {
                        SqliteParameter p = new SqliteParameter();
                        p.Value = ToSqliteValue(sheet.Rows[r][k]);
                        cmd.Parameters.Add(p);
                    }
                    cmd.ExecuteNonQuery();
                }
            }
        }
    }

    /// <summary>Jet's datediff(interval, date1, date2) for the "d" (day) interval: days from date1 to date2.</summary>
    [SqliteFunction(Name = "datediff", Arguments = 3, FuncType = FunctionType.Scalar)]
    internal sealed class AccessDateDiff : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            DateTime a, b;
            // Only the "d" interval is handled: any other interval, such as "m" or "yyyy", gives
            // null, and so does an argument that does not parse as a date. Jet counts months or
            // years for those intervals and raises an error on a bad date.
            if (Convert.ToString(args[0]).ToLowerInvariant() != "d" || !ToDate(args[1], out a) || !ToDate(args[2], out b))
            {
                return DBNull.Value;
            }
            return (long)(b.Date - a.Date).TotalDays;
        }

        static bool ToDate(object v, out DateTime d)
        {
            if (v is DateTime) { d = (DateTime)v; return true; }
            string s = Convert.ToString(v, CultureInfo.InvariantCulture);
            return DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)
                || DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.None, out d);
        }
    }
}
