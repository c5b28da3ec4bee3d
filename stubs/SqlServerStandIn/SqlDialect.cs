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

        private static readonly Regex LeadingTop = new(@"^(\s*SELECT\s+(?:DISTINCT\s+)?)TOP\s*\(?\s*(\d+)\s*\)?", RegexOptions.IgnoreCase);

        public static string Translate(string sql)
        {
            if (string.IsNullOrEmpty(sql))
                return sql;
            foreach (var (pattern, replacement) in Rules)
                sql = pattern.Replace(sql, replacement);
            var top = LeadingTop.Match(sql);
            if (top.Success)
                sql = LeadingTop.Replace(sql, "$1").TrimEnd().TrimEnd(';') + " LIMIT " + top.Groups[2].Value;
            return sql;
        }
    }
}
