/*
 * Audit caller details; CreateLogData fills only the IP address, user and menu codes, Windows user
 * name and auditing flag, and leaves descriptions and remarks null.
 */
namespace SharedKernel.Global.Log
{
    /// <summary>
    /// Caller details stamped on audit rows. Public fields, so LoggingDB's CopyObject can copy them by name.
    /// </summary>
    public class LogData
    {
        public string IPAddress;
        public int UserCode;
        public int MenuCode;
        public string UserNameWin;
        public string UserDescription;
        public string UserDescriptionAr;
        public string MenuDescription;
        public string MenuDescriptionAr;
        public string Remarks;
        public string RemarksAr;
        public bool IsAuditingDataEnabled;

        public static LogData CreateLogData(string ipAddress, int userCode, int menuCode, string userNameWin, bool isAuditingDataEnabled)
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
