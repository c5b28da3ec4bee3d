/*
 * Entity for a foreigner user's progress through one personal interview stage of a recruit job,
 * with invitation and manager flags, candidate opinion, an optional test result, and child
 * details, files and schedule slots.
 */
namespace DAL.Recruitment.Entities;

public class JobApplyingStages
{
    public int JobApplyingStageCode { get; set; }

    public int RecruitJobCode { get; set; }

    public int ForeignerUserCode { get; set; }

    public int PersonalInterviewStageCode { get; set; }

    public bool SendInvetation { get; set; }

    public bool SendToManger { get; set; }

    public string CandidateOpinion { get; set; }
   
    public byte? TestResult { get; set; }

    public virtual ForeignerUser ForeignerUserNavigation { get; set; }

    /// <summary>
    /// This collection and Rec_JobApplyingStageFiles start as empty lists, so items can be added
    /// without a null check; InterviewScheduleNavigation has no initialiser.
    /// </summary>
    public virtual ICollection<JobApplyingStageDetail> JobApplyingStageDetails { get; set; } = new List<JobApplyingStageDetail>();

    public virtual PersonalInterviewStages PersonalInterviewStagesNavigation { get; set; }

    public virtual RecruitJob RecruitJobNavigation { get; set; }

    public virtual ICollection<JobApplyingStageFiles> Rec_JobApplyingStageFiles { get; set; } = new List<JobApplyingStageFiles>();

    public virtual ICollection<InterviewSchedule> InterviewScheduleNavigation { get; set; }

}
