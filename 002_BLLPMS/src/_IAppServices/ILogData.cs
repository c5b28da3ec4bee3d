/*
 * Gives each service that extends it a LogData property for callers to set.
 */
using DAL.PMS;

namespace BLL.PMS._IAppServices
{
    public interface ILogData
    {
        LogData LogData { get; set; }
    }
}
