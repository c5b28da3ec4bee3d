/*
 * One training entry of a candidate with optional company, address, hours and certificate file;
 * unlike certificates and experience, both FromDate and ToDate are required.
 */
namespace DAL.Recruitment.Entities;

public class RecruitEmployeeTraining
{
    public int RecruitEmployeeTrainingCode { get; set; }
    public int RecruitEmployeeCode { get; set; }
    public string? TrainingCompanyName { get; set; }
    public string? TrainingAddress { get; set; }
    public int? TrainingHours { get; set; }
    public string? CertificateFilePath { get; set; }
    public DateTime FromDate { get; set; }
    public DateTime ToDate { get; set; }
    public virtual RecruitEmployee RecruitEmployeeNavigation { get; set; }
}
