/*
 * A record for a single goal setting that pairs its codes with its detail rows; the list is null
 * until it is assigned.
 */
namespace Models.PMS.PerformanceSystem
{
    public record AppraisalGoalSettingByIdDto
    {
        public int AppraisalGoalSettingCode { get; set; }
        public int AppraisalSettingCode { get; set; }
        public virtual List<AppraisalGoalSettingDetailDto> AppraisalGoalSettingDetails { get; set; } = default!;
    }
}
