/*
 * Holds one change record as built by AuditingDataRepository.GetLogEntries, which fills the user
 * and menu fields from a LogDataModel, and by Log, which copies it field by field into an
 * AuditData row.
 */
using System;

namespace LoggingDB
{
    public class AuditDataModel
    {
        public AuditTypes AuditType { get; set; }
        public DateTime LogDate { get; set; }
        public int UserCode { get; set; }

        public IAuditModel OldEntity { get; set; }
        public IAuditModel NewEntity { get; set; }

        public string Remarks { get; set; }
        public string RemarksAr { get; set; }
        public string UserDescription { get; set; }
        public string UserDescriptionAr { get; set; }
        public string MenuDescription { get; set; }
        public string MenuDescriptionAr { get; set; }
        public int MenuCode { get; set; }
        public string IPAddress { get; set; }
        public string UserNameWin { get; set; }

        public string TableName { get; set; }
        public string OldValue { get; set; }
        public string NewValue { get; set; }
        public DateTime TimeAccessed { get; set; }
        public string EntityId { get; set; }
        /// <summary>
        /// GetLogEntries sets MasterTableName and MasterEntityId to the first entry's table and key
        /// when this row's table differs from it, and to empty strings when it is the same.
        /// </summary>
        public string MasterTableName { get; set; }
        public string MasterEntityId { get; set; }
    }
}
