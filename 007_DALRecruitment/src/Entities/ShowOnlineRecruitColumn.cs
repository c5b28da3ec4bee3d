/*
 * Defines a bilingual named column keyed by RecruitColumnCode. RecruitJobOnlineColumns holds the
 * rows that reference it.
 */
using Microsoft.EntityFrameworkCore;
using SharedKernel.Global.Entities;

namespace DAL.Recruitment.Entities;

public class ShowOnlineRecruitColumn
{
    public int RecruitColumnCode { get; set; }

    public string Name { get; set; }

    public string Arabic_Name { get; set; }

    public virtual ICollection<RecruitJobOnlineColumn> RecruitJobOnlineColumns { get; set; }
}
