/*
 * Holds process-wide connection settings and the current branch in static members, and turns
 * server and database names into connection strings. Callers set dbServer, dbName, logDbName,
 * dbClientServer, BranchId and ActionBy first. They then call SetAppConnectionString, which copies
 * the results into ConnectionStringData and loads the branch row.
 */
using Microsoft.Data.SqlClient;
using DAL.Recruitment.Models;
using SharedKernel.Global;
using System.Collections.Generic;
using System.Linq;
using System.Security.Claims;
using DALTATO.Dapper;

namespace DAL.Recruitment.ApplicationContext
{
    public class ConnectionManager
    {
        public static string BranchConnectionString { get; set; }
        public static string BranchLogConnectionString { get; set; }
        public static string PayrollConnectionString { get; set; }
        public static string ErpClientConnectionString { get; set; }
        public static string dbServer;
        public static string dbClientServer;
        public static string dbName;
        public static string logDbName;
        static string dbClientName => "DALTATO.ERP_Client";
        public static BranchModel Branch { get; set; }
        public static int ClientCode { get; set; }
        public static int BranchId { get; set; }
        public static int ActionBy { get; set; }

        public static void SetAppConnectionString()
        {

            // An empty string, not an exception, results when either the server or the database
            // name is missing; the log string below has no such check.
            BranchConnectionString = string.IsNullOrEmpty(dbServer) || string.IsNullOrEmpty(dbName) ?
            string.Empty :
            ConnectionStringData.GetConnectionString(null, dbServer, dbName);
            BranchLogConnectionString = ConnectionStringData.GetConnectionString(null, dbServer, logDbName);
            ConnectionStringData.BranchConnectionString = BranchConnectionString;
            ConnectionStringData.ErpClientConnectionString = ErpClientConnectionString;
            ConnectionStringData.BranchId = BranchId;
            ConnectionStringData.ActionBy = ActionBy;
            ConnectionStringData.CheckConnectionStringValid();
            // The client database and Branch are only touched when a client server is known and
            // BranchId is positive; otherwise Branch keeps its earlier value.
            if (!string.IsNullOrEmpty(dbClientServer) && BranchId > 0)
            {
                ErpClientConnectionString = ConnectionStringData.GetConnectionString(null, dbClientServer, dbClientName);
                ConnectionStringData.ErpClientConnectionString = ErpClientConnectionString;
                // FirstOrDefault leaves Branch null when no row matches, which later makes
                // AppConfiguration's branch paths throw.
                Branch = DapperDataLayer.Query<BranchModel>(ErpClientConnectionString, "SELECT * FROM Branches WHERE BranchId=@BranchId", new Dictionary<string, object> { { "BranchId", BranchId } }).FirstOrDefault();
            }
        }

        public static void SetPayrollConnectionString()
        {
        }
    }
}
