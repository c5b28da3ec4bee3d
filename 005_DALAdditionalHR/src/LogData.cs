/*
 * LogData for this module. Its static factory hides the base one with new, so
 * DAL.AdditionalHR.LogData.CreateLogData returns this derived type, filled with the caller's IP,
 * user, menu, Windows user name and auditing flag.
 */
namespace DAL.AdditionalHR
{
    public class LogData : SharedKernel.Global.Log.LogData
    {
        public static new LogData CreateLogData(string ipAddress, int userCode, int menuCode, string userNameWin, bool isAuditingDataEnabled)
        {
            return new LogData
            {
                IPAddress = ipAddress,
                UserCode = userCode,
                MenuCode = menuCode,
                UserNameWin = userNameWin,
                IsAuditingDataEnabled = isAuditingDataEnabled,
            };
        }
    }
}
