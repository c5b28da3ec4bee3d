/*
 * Defines a bilingual skill level lookup keyed by SkillLevelCode, which RecruitEmployeeSkill rows
 * reference.
 */
using Microsoft.EntityFrameworkCore;
using SharedKernel.Global.Entities;

namespace DAL.Recruitment.Entities;

public class SkillLevel
{
    public int SkillLevelCode { get; set; }

    public string Name { get; set; }

    public string Arabic_Name { get; set; }

    public virtual ICollection<RecruitEmployeeSkill> RecruitEmployeeSkills { get; set; }
}
