/*
 * Builds the connection strings for the branch database, its log database and the ERP client
 * database, and keeps them in static state shared by the whole process. It then loads the branch
 * row, its settings and CountryCode from the client database. Callers set dbServer, dbName,
 * logDbName, dbClientServer and BranchId first, then call SetAppConnectionString.
 * ConnectionStringData receives the branch string and checks it.
 */
using Dapper;
using SharedKernel.DAL;
using SharedKernel.Global;
using SharedKernel.Global.Dto;
using SharedKernel.Global.Entities;
using DALTATO.Dapper;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

#nullable disable
namespace DAL.PMS.ApplicationContext
{
    public class ConnectionManager
    {
        private static string dbClientName => "DALTATO.ERP_Client";
        public static string dbClientServer;
        public static string dbServer;
        public static string dbName;
        public static string logDbName;
        public static int ClientCode { get; set; }
        public static int BranchId { get; set; }

        public static BranchModel Branch { get; set; }
        public static string CountryCode { get; set; }
        public static string ErpClientConnectionString { get; set; }
        public static string BranchConnectionString { get; set; }

        public static string BranchLogConnectionString { get; set; }

        /// <summary>
        /// Order matters here. The branch string is handed to ConnectionStringData before its check
        /// runs, and ErpClientConnectionString must be set before GetAppSettingByBranchCode reads
        /// it.
        /// </summary>
        public static void SetAppConnectionString()
        {
            // Either part missing yields an empty string. For example, dbServer set but dbName
            // null gives string.Empty, not a partial connection string.
            BranchConnectionString = string.IsNullOrEmpty(dbServer) || string.IsNullOrEmpty(dbName) ? string.Empty : ConnectionStringData.GetConnectionString(null, dbServer, dbName);
            BranchLogConnectionString = ConnectionStringData.GetConnectionString(null, dbServer, logDbName);

            ConnectionStringData.BranchConnectionString = BranchConnectionString;
            ConnectionStringData.CheckConnectionStringValid();

            // If there is no client server, or BranchId is 0 or less, no client queries run.
            // Branch, CountryCode and ErpClientConnectionString then keep whatever values they
            // already held.
            if (!string.IsNullOrEmpty(dbClientServer) && BranchId > 0)
            {
                ErpClientConnectionString = ConnectionStringData.GetConnectionString(null, dbClientServer, dbClientName);
                var branchParameters = new Dictionary<string, object> { { "BranchId", BranchId } };
                // FirstOrDefault leaves Branch null when no row has this BranchId, and the
                // settings load below is then skipped.
                Branch = DapperDataLayer.Query<BranchModel>(ErpClientConnectionString, "SELECT * FROM Branches WHERE BranchId=@BranchId", branchParameters).FirstOrDefault();
                if (Branch != null)
                {
                    Branch.BranchAppSettings = GetAppSettingByBranchCode(BranchId);
                }
                // Reads the branch's row for AppSettingId 3 directly from AppSettingsBranches.
                // CountryCode becomes null if the branch has no such row.
                CountryCode = DapperDataLayer.Query<string>(ErpClientConnectionString, "  select ValueSetting from AppSettingsBranches where  BranchId=@BranchId and AppSettingId=3 ", branchParameters).FirstOrDefault();
            }
        }

        /// <summary>
        /// Returns every setting of one branch together with its key. The argument is matched
        /// against Branches.BranchId, and the inner joins drop settings that have no matching
        /// AppSettings or Branches row.
        /// </summary>
        private static List<AppSettingModel> GetAppSettingByBranchCode(int branchCode)
        {

            StringBuilder sqlQuery = new StringBuilder();
            sqlQuery.AppendLine($"SELECT AB.AppSettingId, A.KeySetting, AB.ValueSetting FROM AppSettings A");
            sqlQuery.AppendLine($"INNER JOIN AppSettingsBranches AB on A.AppSettingId=AB.AppSettingId");
            sqlQuery.AppendLine($"INNER JOIN Branches B on AB.BranchId = B.BranchId");
            sqlQuery.AppendLine("WHERE B.BranchId=@BranchCode");
            return DapperDataLayer.Query<AppSettingModel>(ErpClientConnectionString, sqlQuery.ToString(), new Dictionary<string, object> { { "BranchCode", branchCode } });
        }
    }
}
