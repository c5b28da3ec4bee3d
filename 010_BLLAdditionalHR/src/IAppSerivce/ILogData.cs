/*
 * A settable LogData property that every service contract here inherits.
 */
using DAL.AdditionalHR;

namespace BLL.AdditionalHR.IAppSerivce
{
    public interface ILogData
    {
        public LogData LogData { get; set; }
    }
}
