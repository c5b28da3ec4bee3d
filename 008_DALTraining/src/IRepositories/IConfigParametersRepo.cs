/*
 * Reads configuration parameters by key, either one at a time as an untyped object or in batches
 * as a key-to-value map or a plain value list.
 */
using DALTATO.ArchitectureBase.IRepositories;
namespace DAL.Training.IRepositories;
public interface IConfigParametersRepo
{
    object GetConfigParameterValueByKey(string key);
    Dictionary<string, string> GetByIdz(List<string> configKeys);
    List<string> GetConfigValueLstByIdz(List<string> configKeys);
}
