/*
 * Carries the caller's user, menu and address details as public fields. GetLogEntries copies them
 * into every record, and CopyObject, which matches fields only, can fill them.
 */
namespace LoggingDB.Model
{
   public class LogDataModel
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
    }
}
