/*
 * Holds a recruit employee's skill, with both the level code and an optional level name.
 */
namespace Models.Recruitment
{
public class RecruitEmployeeSkillDto
    {
    public int? RecruitEmployeeSkillCode { get; set; }
    public int RecruitEmployeeCode { get; set; }
    public string SkillName { get; set; }
    public int SkillLevelCode { get; set; }
    public string? SkillLevelName { get; set; }
    }
}
