/*
 * Lookup entity for a grade, named in English and Arabic and used by employee education records.
 */
namespace DAL.Recruitment.Entities;

public class Grade
{
    public int GradeCode { get; set; }

    public string Name { get; set; }

    public string Arabic_Name { get; set; }

    public virtual ICollection<RecruitEmployeeEducation> RecruitEmployeeEducations { get; set; }
}
