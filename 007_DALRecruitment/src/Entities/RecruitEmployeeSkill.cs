/*
 * One named skill of a candidate with a required skill level, reached through the Rec_SkillLevel
 * navigation.
 */
namespace DAL.Recruitment.Entities;

public class RecruitEmployeeSkill
{
    public int RecruitEmployeeSkillCode { get; set; }
    public int RecruitEmployeeCode { get; set; }
    public string SkillName { get; set; }
    public int SkillLevelCode { get; set; }
	public virtual SkillLevel Rec_SkillLevel { get; set; }

	public virtual RecruitEmployee RecruitEmployeeNavigation { get; set; }
}
