/*
 * Carries one responsible assignment for a goal setting detail row: a department, a manager user
 * and an optional position.
 */
namespace Models.PMS.PerformanceSystem
{
    public class AppraisalGoalSettingResponsibleDto
    {
        public int? AppraisalGoalSettingResponsibleCode {  get; set; }
        public int AppraisalGoalSettingDetailCode {  get; set; }
        public string DeparmentCode { get; set; }
        public int MangerUserCode {  get; set; }
        public string? PositionCode {  get; set; }
    }
}
