/*
 * Holds a recruit employee's training: provider name, optional address, hours, certificate path
 * and a date span. Each end of the span is nullable, so either may be absent.
 */
using System;

namespace Models.Recruitment
{
public class RecruitEmployeeTrainingDto
    {
    public int? RecruitEmployeeTrainingCode { get; set; }
    public int RecruitEmployeeCode { get; set; }
    public string TrainingCompanyName { get; set; }
    public string? TrainingAddress { get; set; }
    public int? TrainingHours { get; set; }
    public string? CertificateFilePath { get; set; }
    public DateTime? FromDate { get; set; }
    public DateTime? ToDate { get; set; }
    }
}
