/*
 * Defines a bilingual visa status lookup audited through CreateModify. RecruitEmployees lists the
 * employees that reference it.
 */
using SharedKernel.Global.Entities;
using SharedKernel.Global.Entities;

namespace DAL.Recruitment.Entities;

public class VisaStatus : IAudit
{
    public int VisaStatusCode { get; set; }

    public string Name { get; set; }

    public string Arabic_Name { get; set; }

    public virtual ICollection<RecruitEmployee> RecruitEmployees { get; set; }

    public virtual CreateModify Audit { get; set; }

}
