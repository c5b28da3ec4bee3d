/*
 * Builds T-SQL scripts as strings that add columns to existing SQL Server tables only when
 * sys.columns shows the column is absent, so each script can be rerun without error. Each static
 * method builds its own script in a fresh StringBuilder and returns it. The methods share no state
 * and need no call order.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using System.Text;


namespace Migrations.Recruitment
{
    #nullable disable

    public static class InsertQuery
    {
        /// <summary>
        /// The script is one IF NOT EXISTS statement with no GO separator. Because the new bit
        /// column is NOT NULL, the DEFAULT of 0 is what fills rows that already exist.
        /// </summary>
        public static string GetQueryForeignerUserAddIsFromWFRequest()
        {
            var queryString = new StringBuilder();
            queryString.AppendLine(@"IF NOT EXISTS(SELECT 1 FROM sys.columns WHERE name = 'IsFromWFRequest' AND object_id = OBJECT_ID('dbo.ForeignerUser'))
                   ALTER TABLE dbo.ForeignerUser ADD IsFromWFRequest bit Not NULL DEFAULT((0)); ");
            return queryString.ToString();
        }

        public static string InsertQueryAddColumApplyForJob()
        {

            var queryString = new StringBuilder();
            // The check matches both the column name and the table's object id. If the table is
            // missing, OBJECT_ID yields NULL, so no row is found and the ALTER runs and fails
            // instead of being skipped.
            queryString.AppendLine(@" IF NOT EXISTS ( SELECT 1   FROM sys.columns  WHERE Name = N'AiApprovalStatus'  AND Object_ID = Object_ID(N'dbo.Rec_ApplyForJob'))");
            queryString.AppendLine(@" BEGIN");
            queryString.AppendLine(@" ALTER TABLE dbo.Rec_ApplyForJob");
            queryString.AppendLine(@" ADD AiApprovalStatus TINYINT NULL;");
            queryString.AppendLine(@" END");
            // GO is a client-side batch separator, not T-SQL. Whatever executes this string has to
            // split it on these lines, because the server rejects GO itself.
            queryString.AppendLine(@" GO");

            queryString.AppendLine(@" IF NOT EXISTS (  SELECT 1   FROM sys.columns   WHERE Name = N'MatchjobPercentage' AND Object_ID = Object_ID(N'dbo.Rec_ApplyForJob'))");
            queryString.AppendLine(@" BEGIN");
            queryString.AppendLine(@" ALTER TABLE dbo.Rec_ApplyForJob");
            queryString.AppendLine(@" ADD MatchjobPercentage FLOAT NULL;");
            queryString.AppendLine(@" END");
            queryString.AppendLine(@" GO");

            queryString.AppendLine(@" IF NOT EXISTS (  SELECT 1  FROM sys.columns  WHERE Name = N'SmurmyCV' AND Object_ID = Object_ID(N'dbo.Rec_ApplyForJob'))");
            queryString.AppendLine(@" BEGIN");
            queryString.AppendLine(@" ALTER TABLE dbo.Rec_ApplyForJob");
            queryString.AppendLine(@" ADD SmurmyCV NVARCHAR(MAX) NULL;");
            queryString.AppendLine(@" END");
            queryString.AppendLine(@" GO");
            return queryString.ToString();
        }

        /// <summary>
        /// Both columns are added as NVARCHAR(MAX) NULL, so existing rows need no default value.
        /// </summary>
        public static string InsertQueryAddColumPositions()
        {

            var queryString = new StringBuilder();
            queryString.AppendLine(@" IF NOT EXISTS (SELECT 1  FROM sys.columns   WHERE Name = N'JobRequirementsAr' AND Object_ID = Object_ID(N'dbo.Positions'))");
            queryString.AppendLine(@" BEGIN");
            queryString.AppendLine(@" ALTER TABLE dbo.Positions");
            queryString.AppendLine(@" ADD JobRequirementsAr NVARCHAR(MAX) NULL;");
            queryString.AppendLine(@" END");
            queryString.AppendLine(@" GO");

            // SELECT * here behaves like SELECT 1 above, since EXISTS only tests whether a row
            // exists.
            queryString.AppendLine(@" IF NOT EXISTS ( SELECT * FROM sys.columns  WHERE Name = N'JobRequirementsEn' AND Object_ID = Object_ID(N'dbo.Positions'))");
            queryString.AppendLine(@" BEGIN");
            queryString.AppendLine(@" ALTER TABLE dbo.Positions");
            queryString.AppendLine(@" ADD JobRequirementsEn NVARCHAR(MAX) NULL;");
            queryString.AppendLine(@" END");
            queryString.AppendLine(@" GO");
            return queryString.ToString();
        }

    }
}
