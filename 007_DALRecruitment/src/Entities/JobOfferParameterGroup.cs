/*
 * Audited entity grouping job offer parameters under an English and Arabic name through
 * JobOfferParameterGroupCode.
 */
using SharedKernel.Global.Entities;

namespace DAL.Recruitment.Entities;

public class JobOfferParameterGroup : IAudit
{
    public int JobOfferParameterGroupCode { get; set; }

    public string Name { get; set; }

    public string Arabic_Name { get; set; }

    public virtual ICollection<JobOfferParameter> JobOfferParameters { get; set; }

    public virtual CreateModify Audit { get; set; }
}
