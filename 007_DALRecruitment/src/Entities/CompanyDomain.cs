/*
 * Audited lookup entity for a company domain, named in English and Arabic and referenced by
 * recruit employee experience records.
 */
using SharedKernel.Global.Entities;

namespace DAL.Recruitment.Entities;

public class CompanyDomain : IAudit
{
    public int CompanyDomainCode { get; set; }

    public string Name { get; set; }

    public string Arabic_Name { get; set; }

    public virtual ICollection<RecruitEmployeeExperiance> RecruitEmployeeExperiances { get; set; }

    public virtual CreateModify Audit { get; set; }
}
