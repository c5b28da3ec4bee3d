/*
 * Looks up a configuration value by key; callers cast the returned object.
 */
using DAL.Recruitment.Entities;

namespace DAL.Recruitment.IRepositories
{
    public interface IConfigParametersRepo
    {
        object GetConfigParameterValueByKey(string key);
    }
}
