/*
 * Audit entity keyed by a Guid that records one request by a foreigner user: area, time, IP
 * address, HTTP method and request data.
 */
namespace DAL.Recruitment.Entities;

public class ForeignerAuditAction
{
    public Guid AuditID { get; set; }

    public string AreaAccessed { get; set; }

    public DateTime TimeAccessed { get; set; }

    public int ForeignerUserCode { get; set; }

    public string IPAddress { get; set; }

    public string HttpMethod { get; set; }

    public string RequestData { get; set; }

    public virtual ForeignerUser ForeignerUserNavigation { get; set; }
}
