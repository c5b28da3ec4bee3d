/*
 * Military lookup entity keyed by a byte code, named in English and Arabic and used by recruit
 * employees.
 */
namespace DAL.Recruitment.Entities;

public class Military
{
    public byte MilitaryCode { get; set; }

    public string Name { get; set; }

    public string Arabic_Name { get; set; }

    public virtual ICollection<RecruitEmployee> RecruitEmployees { get; set; }
}
