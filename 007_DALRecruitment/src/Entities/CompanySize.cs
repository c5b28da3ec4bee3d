/*
 * Audited lookup entity giving a company size as a FromSize to ToSize pair, referenced by employee
 * experience records.
 */
using SharedKernel.Global.Entities;

namespace DAL.Recruitment.Entities;

public class CompanySize : IAudit
{
    public int CompanySizeCode { get; set; }

    public int FromSize { get; set; }

    public int ToSize { get; set; }

    public virtual ICollection<RecruitEmployeeExperiance> RecruitEmployeeExperiances { get; set; }

    public virtual CreateModify Audit { get; set; }
}
