/*
 * Config lookup by key; it returns object, so callers cast the value.
 */
namespace DAL.PMS.IRepositories;

public interface IConfigParametersRepo
{
    object GetConfigParameterValueByKey(string key);
}
