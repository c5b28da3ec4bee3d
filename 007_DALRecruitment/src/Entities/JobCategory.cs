/*
 * Audited lookup entity for a job category, named in English and Arabic and referenced by recruit
 * jobs and positions.
 */
using SharedKernel.Global.Entities;

namespace DAL.Recruitment.Entities;

public class JobCategory:IAudit
{
    public int JobCategoryCode { get; set; }

    public string Name { get; set; }

    public string Arabic_Name { get; set; }

    public virtual CreateModify Audit { get; set; }

    public virtual ICollection<RecruitJob> RecruitJobs { get; set; }

    public virtual ICollection<Position> Positions { get; set; }
}
