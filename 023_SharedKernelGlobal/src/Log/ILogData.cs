/*
 * Lets any implementing type expose one settable LogData property to shared code.
 */
namespace SharedKernel.Global.Log {
    public interface ILogData {
        LogData LogData { get; set; }
    }
}
