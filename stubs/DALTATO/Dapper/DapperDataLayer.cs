// Stand-in for the maker's framework (DALTATO): plain SQL through Dapper, on the connection the database switch opens.
using Dapper;
using SqlServerStandIn;

namespace DALTATO.Dapper
{
    public static class DapperDataLayer
    {
        public static List<T> Query<T>(string connectionString, string sql, Dictionary<string, object> parameters = null)
        {
            using var connection = DatabaseSwitch.CreateConnection(connectionString);
            return connection.Query<T>(sql, Parameters(parameters)).ToList();
        }

        public static int Execute(string connectionString, string sql, Dictionary<string, object> parameters = null)
        {
            using var connection = DatabaseSwitch.CreateConnection(connectionString);
            return connection.Execute(sql, Parameters(parameters));
        }

        private static DynamicParameters Parameters(Dictionary<string, object> parameters) =>
            parameters == null ? null : new DynamicParameters(parameters);
    }
}
