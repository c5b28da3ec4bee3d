/*
 * Extends goal setting detail data with an approval flag and approved value.
 */
namespace Models.PMS.PerformanceSystem;

public  class MonitorAppraisalSettingGoalDto:AppraisalGoalSettingDetailForDetailDto
{
    public bool ApproveStatus { set; get; }
    public float Approved { get; set; }
}
