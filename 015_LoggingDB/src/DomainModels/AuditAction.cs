/*
 * Holds one request-level audit row. LogContext maps it to the AuditAction set, keyed by AuditId
 * with primary-key name PK_Audit. AreaAccessed is required and holds up to 250 characters, and
 * MenuCode may be null.
 */
using System;

namespace LoggingDB.DomainModels
{
    public class AuditAction
    {
        public Guid AuditId { get; set; }
        public string AreaAccessed { get; set; }
        public DateTime TimeAccessed { get; set; }
        public int UserCode { get; set; }
        public string Ipaddress { get; set; }
        public string HttpMethod { get; set; }
        public string RequestData { get; set; }
        public int? MenuCode { get; set; }
        public string UserDescription { get; set; }
        public string UserDescriptionAr { get; set; }
        public string MenuDescription { get; set; }
        public string MenuDescriptionAr { get; set; }
        public string UserNameWin { get; set; }
    }
}
