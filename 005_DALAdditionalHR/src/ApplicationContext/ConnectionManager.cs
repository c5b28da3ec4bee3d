/*
 * Keeps the process-wide connection state in static members. The caller first sets dbServer,
 * dbName, logDbName, dbClientServer, BranchId and ActionBy, then calls SetAppConnectionString.
 * That method builds the branch and log connection strings, copies them into ConnectionStringData
 * and checks them. When a client server and a positive BranchId are set, it also loads the branch
 * row, the branch's settings and its country code from the client database. AppConfiguration reads
 * these statics afterwards.
 */
using System.Text;
using SharedKernel.Global;
using SharedKernel.Global.Dto;
using DALTATO.Dapper;

namespace DAL.AdditionalHR.ApplicationContext; 

public class ConnectionManager
{
    public static string dbClientServer;
    public static string dbServer;
    public static string dbName;
    public static string logDbName;
    public static int ActionBy;

    private static string dbClientName => "DALTATO.ERP_Client";
 
    public static int ClientCode { get; set; } = 0;
    public static int BranchId { get; set; } = 0;
    public static BranchModel Branch { get; set; }
    public static string CountryCode { get; set; }

    public static string ErpClientConnectionString { get; set; }

    public static string BranchConnectionString { get; set; }
    public static string BranchLogConnectionString { get; set; }

    public static void SetAppConnectionString()
    {
       // Becomes empty when either the server or the database name is missing; the log string on
       // the next line is built either way.
       BranchConnectionString = string.IsNullOrEmpty(dbServer) || string.IsNullOrEmpty(dbName) ? string.Empty : ConnectionStringData.GetConnectionString(null, dbServer, dbName);
        BranchLogConnectionString = ConnectionStringData.GetConnectionString(null, dbServer, logDbName);

        ConnectionStringData.BranchConnectionString = BranchConnectionString;
        // Here ErpClientConnectionString still holds whatever was assigned before this call; it is
        // rebuilt and copied again inside the client block below.
        ConnectionStringData.ErpClientConnectionString = ErpClientConnectionString;
        ConnectionStringData.BranchId = BranchId;
        ConnectionStringData.ActionBy = ActionBy;

        // This check runs before the client-database block, so it sees only the values copied
        // above.
        ConnectionStringData.CheckConnectionStringValid();

        //================= تحميل البيانات من db الclient
        if (!string.IsNullOrEmpty(dbClientServer) && BranchId > 0)
        {

            // The client database name is fixed by dbClientName, not taken from a field.
            ErpClientConnectionString = ConnectionStringData.GetConnectionString(null, dbClientServer, dbClientName);
            ConnectionStringData.ErpClientConnectionString = ErpClientConnectionString;
            // FirstOrDefault leaves Branch null when no row matches, and then no settings are
            // attached.
            Branch = DapperDataLayer.Query<BranchModel>(ErpClientConnectionString, "SELECT * FROM Branches WHERE BranchId=@BranchId", new Dictionary<string, object> { { "@BranchId", BranchId } }).FirstOrDefault();
            if (Branch != null)
            {
                Branch.BranchAppSettings = GetAppSettingByBranchCode(BranchId);
            }

            // The value stored under setting id 3 for this branch becomes CountryCode, or null
            // when there is no such row.
            CountryCode = DapperDataLayer.Query<string>(ErpClientConnectionString, "  select ValueSetting from AppSettingsBranches where  BranchId=@BranchId and AppSettingId=3 ", new Dictionary<string, object> { { "@BranchId", BranchId } })
                .FirstOrDefault();
        }

    }

  

    /// <summary>
    /// Joins the setting keys with their per-branch values. It reads ErpClientConnectionString, so
    /// it must run only after that string is set.
    /// </summary>
    private static List<AppSettingModel> GetAppSettingByBranchCode(int branchCode)
    {
        // بيانات الإعدادات لفرع محدد
        StringBuilder commandText = new StringBuilder();
        commandText.AppendLine("SELECT AB.AppSettingId, A.KeySetting, AB.ValueSetting FROM AppSettings A");
        commandText.AppendLine("INNER JOIN AppSettingsBranches AB on A.AppSettingId=AB.AppSettingId");
        commandText.AppendLine("INNER JOIN Branches B on AB.BranchId = B.BranchId");
        commandText.AppendLine("WHERE B.BranchId=@BranchId");
        return DapperDataLayer.Query<AppSettingModel>(ErpClientConnectionString, commandText.ToString(), new Dictionary<string, object> { { "@BranchId", branchCode } });
    }

    


}
