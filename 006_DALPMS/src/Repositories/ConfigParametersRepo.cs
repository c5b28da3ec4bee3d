/*
 * Fetches one configuration value by key with a raw scalar SQL query on the context.
 */
using DAL.PMS.ApplicationContext;
using DAL.PMS.IRepositories;

namespace DAL.PMS.Repositories
{
    public class ConfigParametersRepo : IConfigParametersRepo
    {
        private PMSContext _context;
        public ConfigParametersRepo(PMSContext context)
        {
            _context = context;
        }

        public object GetConfigParameterValueByKey(string key)
        {
            // Each single quote is doubled, so a key written a'b is sent as a''b inside the SQL
            // literal.
            var safeKey = key?.Replace("'", "''");
            return _context.GetSqlQueryScalar($"SELECT ConfigValue FROM ConfigParameter WHERE ConfigKey='{safeKey}'");
        }
    }
}
