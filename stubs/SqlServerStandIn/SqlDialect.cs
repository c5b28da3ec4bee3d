using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
    // Rewrites the T-SQL forms that the given SQL uses into SQLite.
    public static class SqlDialect
    {
        private static readonly (Regex Pattern, string Replacement)[] Rules =
        {
            (new Regex(@"(?<![\w\].""])\[?(dbo|PMS|Training|Survey|Appraisal|Recruitment)\]?\.(?=[\[\w])", RegexOptions.IgnoreCase), ""),
            (new Regex(@"\bN'"), "'"),
            (new Regex(@"\bISNULL\s*\(", RegexOptions.IgnoreCase), "IFNULL("),
            (new Regex(@"\((max)\)", RegexOptions.IgnoreCase), ""),
            (new Regex(@"\bWITH\s*\(\s*NOLOCK\s*\)", RegexOptions.IgnoreCase), ""),
            (new Regex(@"OUTER APPLY\s*\(\s*SELECT\s+TOP\s*\(?1\)?\s+[^()]+?\s+FROM\s+(\S+)\s+(\w+)\s+WHERE\s+([^()]+?)\)\s*AS\s+(\w+)", RegexOptions.IgnoreCase),
                "LEFT JOIN $1 $4 ON $4.rowid = (SELECT $2.rowid FROM $1 $2 WHERE $3 LIMIT 1)"),
        };

        /// <summary>
        /// Only a TOP that opens the whole statement becomes LIMIT; a TOP inside a subquery, or one
        /// with PERCENT or WITH TIES, which SQL Server accepts, stays as written.
        /// </summary>
        private static readonly Regex LeadingTop = new(@"^(\s*SELECT\s+(?:DISTINCT\s+)?)TOP\s*\(?\s*(\d+)\s*\)?", RegexOptions.IgnoreCase);

        private static readonly Regex ParenthesizedSelect = new(@"\(\s*SELECT\b", RegexOptions.IgnoreCase);
        private static readonly Regex OperandStart = new(@"(^|\(|\bUNION(\s+ALL)?)\s*$", RegexOptions.IgnoreCase);
        private static readonly Regex UnionBefore = new(@"\bUNION(\s+ALL)?\s*$", RegexOptions.IgnoreCase);
        private static readonly Regex UnionAfter = new(@"^\s*UNION\b", RegexOptions.IgnoreCase);

        // SQLite takes no parentheses around the SELECTs of a UNION: (A) UNION (B) becomes SELECT * FROM (A) UNION SELECT * FROM (B).
        private static string UnionOperands(string sql)
        {
            const string prefix = "SELECT * FROM ";
            Match match;
            for (var index = 0; (match = ParenthesizedSelect.Match(sql, index)).Success; index = match.Index + 1)
            {
                var close = Closing(sql, match.Index);
                var before = sql[..match.Index];
                if (close > 0 && OperandStart.IsMatch(before) && (UnionBefore.IsMatch(before) || UnionAfter.IsMatch(sql[(close + 1)..])))
                {
                    sql = sql.Insert(match.Index, prefix);
                    match = ParenthesizedSelect.Match(sql, match.Index + prefix.Length);
                }
            }
            return sql;
        }

        private static int Closing(string sql, int open)
        {
            var depth = 0;
            var quoted = false;
            for (var i = open; i < sql.Length; i++)
            {
                if (sql[i] == '\'') quoted = !quoted;
                else if (!quoted && sql[i] == '(') depth++;
                else if (!quoted && sql[i] == ')' && --depth == 0) return i;
            }
            return -1;
        }

        public static string Translate(string sql)
        {
            if (string.IsNullOrEmpty(sql))
                return sql;
            sql = UnionOperands(sql);
            foreach (var (pattern, replacement) in Rules)
                sql = pattern.Replace(sql, replacement);
            var top = LeadingTop.Match(sql);
            if (top.Success)
                sql = LeadingTop.Replace(sql, "$1").TrimEnd().TrimEnd(';') + " LIMIT " + top.Groups[2].Value;
            return sql;
        }
    }
}
