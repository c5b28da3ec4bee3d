/*
 * Entity offering one date and FromTime to ToTime slot for a job applying stage, with IsSelected
 * marking the chosen slot.
 */
namespace DAL.Recruitment.Entities;

public class InterviewSchedule
{
    public int InterviewScheduleCode { get; set; }

    public int JobApplyingStageCode { get; set; }

    public DateTime Date { get; set; }

    public TimeSpan FromTime { get; set; }

    public TimeSpan ToTime { get; set; }

    public bool IsSelected { get; set; }

    public virtual JobApplyingStages JobApplyingStagesNavigation { get; set; }
}
