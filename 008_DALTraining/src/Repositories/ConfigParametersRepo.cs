/*
 * Reads configuration parameters from the training context. A single value comes back through a
 * raw scalar SQL query. Several values come back through a LINQ query over the key list, either as
 * a case-insensitive dictionary or as a plain list of values.
 */
using DAL.Training.ApplicationContext;
using DAL.Training.IRepositories;
using Microsoft.EntityFrameworkCore;
using SharedKernel.Global.Entities;
using SharedKernel.Training;
using System.Collections.Generic;
using System.Linq;

namespace DAL.Training.Repositories
{
    public class ConfigParametersRepo : IConfigParametersRepo
    {
        private TrainingContext _context;
        public ConfigParametersRepo(TrainingContext context)
        {
            _context = context;
        }

        public object GetConfigParameterValueByKey(string key)
        {
            // The key is trimmed and each single quote is doubled before being formatted into the
            // query text. A null key throws at Trim before any query runs.
            return _context.GetSqlQueryScalar(string.Format(ConfigParametersKeys.QueryGetConfigParameterValueByKey, key.Trim().Replace("'", "''")));

        }

        public Dictionary<string, string> GetByIdz(List<string> configKeys)
        {
            return _context.ConfigParameters
                    .AsNoTracking()
                    .Where(p => configKeys.Contains(p.ConfigKey))
                    .ToDictionary(x => x.ConfigKey, x => x.ConfigValue ?? string.Empty, System.StringComparer.OrdinalIgnoreCase);

        }

        public List<string> GetConfigValueLstByIdz(List<string> configKeys)
        {
            return _context.ConfigParameters
                  .AsNoTracking()
                  .Where(p => configKeys.Contains(p.ConfigKey)).Select(x => x.ConfigValue)
                  .ToList();
        }
    }
}
