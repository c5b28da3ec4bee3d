/*
 * Audited lookup entity for a job role, named in English and Arabic and referenced by recruit
 * jobs.
 */
using SharedKernel.Global.Entities;

namespace DAL.Recruitment.Entities;

public class JobRole:IAudit
{
    public int JobRoleCode { get; set; }

    public string Name { get; set; }

    public string Arabic_Name { get; set; }

    public virtual ICollection<RecruitJob> RecruitJobs { get; set; }

    public virtual CreateModify Audit { get; set; }
}
