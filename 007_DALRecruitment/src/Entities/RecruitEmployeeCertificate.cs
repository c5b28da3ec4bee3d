/*
 * One certificate entry of a candidate, with a certificate file path, a TillNow flag, a required
 * start date and an optional end date.
 */
namespace DAL.Recruitment.Entities;

public class RecruitEmployeeCertificate
{
    public int RecruitEmployeeCertificateCode { get; set; }
    public int RecruitEmployeeCode { get; set; }
    public string CertificateName { get; set; }
    public bool TillNow { get; set; }
    public string CertificateFilePath { get; set; }
    public DateTime FromDate { get; set; }
    public DateTime? ToDate { get; set; }
    public virtual RecruitEmployee RecruitEmployeeNavigation { get; set; }
}
