/*
 * One education record of a candidate: country, faculty name, education status, optional grade,
 * optional certificate file, graduation date and description.
 */
namespace DAL.Recruitment.Entities;

public class RecruitEmployeeEducation
{
    public int RecruitEmployeeEducationCode { get; set; }
    public int RecruitEmployeeCode { get; set; }
    public int CountryCode { get; set; }
    public string FacultyName { get; set; }
    public int EducationStatusCode { get; set; }
    /// <summary>
    /// Nullable, so GradeNavigation can be null, whereas CountryCode and EducationStatusCode are
    /// required.
    /// </summary>
    public int? GradeCode { get; set; }
    public bool TillNow { get; set; }
    public string? CertificateFilePath { get; set; }
    public DateTime? GraduationDate { get; set; }
    public string? Description { get; set; }

    public virtual Country CountryNavigation { get; set; }
    public virtual EducationStatus EducationStatusNavigation { get; set; }
    public virtual Grade GradeNavigation { get; set; }
    public virtual RecruitEmployee RecruitEmployeeNavigation { get; set; }
}
