/*
 * Entity placing a foreigner user in a personal interview stage of a recruit job, ordered by
 * StepNumber, with the responsible interviewer's user code kept as a string.
 */
namespace DAL.Recruitment.Entities;

public class ForeignerJobStage
{
    public int ForeignerJobStageCod { get; set; }

    public int RecruitJobCode { get; set; }

    public int ForeignerUserCode { get; set; }

    public int PersonalInterviewStageCode { get; set; }

    public int StepNumber { get; set; }

    public string UserCodeResponsibleInterview { get; set; }

    public virtual PersonalInterviewStages PersonalInterviewStageNavigation { get; set; }

    public virtual RecruitJob RecruitJobNavigation { get; set; }
}
