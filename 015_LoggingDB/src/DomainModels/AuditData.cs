/*
 * Plain data shape for one audit record: the kind of change, the table and entity affected, an
 * optional master table and entity, old and new values as text, the time, the user and the IP
 * address.
 */
using System;

namespace LoggingDB.DomainModels
{
    public class AuditData
    {
        public Guid AuditId { get; set; }
        public string AuditType { get; set; }
        public string TableName { get; set; }
        public string EntityId { get; set; }
        public string MasterTableName { get; set; }
        public string MasterEntityId { get; set; }
        public string OldValue { get; set; }
        public string NewValue { get; set; }
        public DateTime TimeAccessed { get; set; }
        public int UserCode { get; set; }
        public string Ipaddress { get; set; }
        /// <summary>
        /// MenuCode is nullable, so a record can have no menu, while UserCode always holds an int.
        /// </summary>
        public int? MenuCode { get; set; }
        public string UserDescription { get; set; }
        public string UserDescriptionAr { get; set; }
        public string MenuDescription { get; set; }
        public string MenuDescriptionAr { get; set; }
        public string Remarks { get; set; }
        public string RemarksAr { get; set; }
        public string UserNameWin { get; set; }
    }
}
