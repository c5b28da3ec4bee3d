/*
 * Lookup entity for an education status, referenced both by employee education records and by
 * recruit job education requirements.
 */
namespace DAL.Recruitment.Entities;

public class EducationStatus 
{
    public int EducationStatusCode { get; set; }

    public string Name { get; set; }

    public string Arabic_Name { get; set; }

    public virtual ICollection<RecruitEmployeeEducation> RecruitEmployeeEducations { get; set; }

    public virtual ICollection<RecruitJobEducations> RecruitJobEducations { get; set; }
}
