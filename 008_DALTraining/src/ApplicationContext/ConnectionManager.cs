/*
 * Holds process-wide static connection settings and turns them into connection strings. Callers
 * set dbServer, dbName, logDbName, dbClientServer and BranchId first, then call
 * SetAppConnectionString or SetPayrollConnectionString. Both methods build strings through
 * ConnectionStringData.GetConnectionString. When a client server and a positive BranchId are set,
 * both also query the client database for the branch row and its CountryCode setting.
 * TrainingContext reads BranchConnectionString here when it configures itself, so these values
 * must be set before a context is used.
 */
using SharedKernel.Global;
using SharedKernel.Global.Dto;
using DALTATO.Dapper;
using System.Linq;

namespace DAL.Training.ApplicationContext
{
   
    public class ConnectionManager
    {
        public static string dbServer { get; set; }

        public static string dbClientServer { get; set; }
        public static string dbName { get; set; }

        public static string logDbName { get; set; }
        /// <summary>
        /// Fixed database name on dbClientServer from which the branch row and branch settings are
        /// read.
        /// </summary>
        private static string dbClientName => "DALTATO.ERP_Client";

        public static string PayrollServerName { get; set; }
        public static string PayrollDataBaseName { get; set; }

        public static string BranchConnectionString { get; set; }
        public static string BranchLogConnectionString { get; set; }

        public static string PayrollConnectionString { get; set; }

        public static string ErpClientConnectionString { get; set; }



        public static BranchModel Branch { get; set; }

        public static int ClientCode { get; set; }
        public static int ActionBy { get; set; }
        public static int BranchId { get; set; }
        public static string CountryCode { get; set; }




        /// <summary>
        /// for retail app which use Server Enviroment
        /// </summary>
        public static void SetAppConnectionString()
        {

            // A missing server or database name yields an empty branch string. The log string
            // below is still built from dbServer and logDbName in either case.
            if (string.IsNullOrEmpty(dbServer) || string.IsNullOrEmpty(dbName))
                BranchConnectionString = string.Empty;
            else
                BranchConnectionString = ConnectionStringData.GetConnectionString(null, dbServer, dbName);



            BranchLogConnectionString = ConnectionStringData.GetConnectionString(null, dbServer, logDbName);

            // The shared ConnectionStringData value is updated before CheckConnectionStringValid
            // is called.
            ConnectionStringData.BranchConnectionString = BranchConnectionString;
            ConnectionStringData.CheckConnectionStringValid();


            // The client lookups run only for a non-empty dbClientServer and a BranchId above
            // zero. Otherwise Branch, CountryCode and ErpClientConnectionString keep their
            // previous values.
            if (!string.IsNullOrEmpty(dbClientServer) && BranchId > 0)
            {
                ErpClientConnectionString = ConnectionStringData.GetConnectionString(null, dbClientServer, dbClientName);

                // FirstOrDefault leaves Branch null when no Branches row matches BranchId.
                Branch = DapperDataLayer.Query<BranchModel>(ErpClientConnectionString, $@"SELECT * FROM Branches WHERE BranchId='{BranchId}'", null)
                    .FirstOrDefault();


                CountryCode = DapperDataLayer
                   .Query<string>(ErpClientConnectionString, $@"  select ValueSetting from AppSettingsBranches where  BranchId='{BranchId}' and AppSettingId=3 ", null)
                   .FirstOrDefault();
            }



        }


        /// <summary>
        /// for retail app which use Server Enviroment
        /// </summary>
        public static void SetPayrollConnectionString()
        {


            // Unlike SetAppConnectionString, this never sets BranchConnectionString. It takes the
            // payroll server, the payroll database and the log database name from the fetched
            // Branch row, so a Branches row for BranchId must exist before those fields are read.
            if (!string.IsNullOrEmpty(dbClientServer) && BranchId > 0)
            {
                ErpClientConnectionString = ConnectionStringData.GetConnectionString(null, dbClientServer, dbClientName);

                Branch = DapperDataLayer.Query<BranchModel>(ErpClientConnectionString, $@"SELECT * FROM Branches WHERE BranchId='{BranchId}'", null)
                    .FirstOrDefault();

                PayrollConnectionString = ConnectionStringData.GetConnectionString(null, Branch.PayrollServerName, Branch.PayrollDataBaseName);

                // The log database is addressed on dbServer, not on the payroll server, although
                // its name comes from the branch row.
                BranchLogConnectionString = ConnectionStringData.GetConnectionString(null, dbServer, Branch.LogDatabaseName);



                CountryCode = DapperDataLayer
                   .Query<string>(ErpClientConnectionString, $@"  select ValueSetting from AppSettingsBranches where  BranchId='{BranchId}' and AppSettingId=3 ", null)
                   .FirstOrDefault();

            }



        }



    }
}
