/*
 * Plain data shape for one logged request: the area accessed, the time, the user code, the IP
 * address, the HTTP method, the request data as text and the user descriptions.
 */
using System;

namespace LoggingDB.DomainModels
{
    public class ForeignerAuditAction
    {
        public Guid AuditId { get; set; }
        public string AreaAccessed { get; set; }
        public DateTime TimeAccessed { get; set; }
        public int UserCode { get; set; }
        public string Ipaddress { get; set; }
        public string HttpMethod { get; set; }
        public string RequestData { get; set; }
        public string UserDescription { get; set; }
        public string UserDescriptionAr { get; set; }
    }
}
