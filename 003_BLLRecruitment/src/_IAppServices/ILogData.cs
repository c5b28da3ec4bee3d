using DAL.Recruitment;

namespace BLL.Recruitment._IAppServices
{
    /// <summary>
    /// ILog Data
    /// </summary>
    public interface ILogData
    {
        /// <summary>
        /// Log Data
        /// </summary>
        LogData LogData { get; set; }
    }
}
