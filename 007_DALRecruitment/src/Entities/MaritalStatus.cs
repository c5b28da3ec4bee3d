/*
 * Lookup entity for a marital status keyed by a byte code, used by recruit employees.
 */
namespace DAL.Recruitment.Entities;

public class MaritalStatus
{
    public byte MaritalCode { get; set; }

    public string Name { get; set; }

    public string Arabic_Name { get; set; }

    public virtual ICollection<RecruitEmployee> RecruitEmployees { get; set; }
}
