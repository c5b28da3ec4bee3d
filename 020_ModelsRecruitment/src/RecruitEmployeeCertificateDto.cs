/*
 * Certificate entry for a recruit employee, with optional from and to dates, a TillNow flag and
 * the certificate file path.
 */
namespace Models.Recruitment
{
    public class RecruitEmployeeCertificateDto
    {
        public int? RecruitEmployeeCertificateCode { get; set; }
        public int RecruitEmployeeCode { get; set; }
        public string CertificateName { get; set; }
        public bool TillNow { get; set; }
        public string CertificateFilePath { get; set; }
        public DateTime? FromDate { get; set; }
        public DateTime? ToDate { get; set; }
    }
}
