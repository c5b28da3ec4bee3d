/*
 * Gives one step of a recruit job's interview process. It joins a job to a personal interview
 * stage with a StepNumber, plus an optional responsible user code stored as a string.
 */
using Microsoft.EntityFrameworkCore;
using SharedKernel.Global.Entities;

namespace DAL.Recruitment.Entities;

public class RecruitJobStages
{
    public int RecruitJobStageCode { get; set; }

    public int RecruitJobCode { get; set; }

    public int PersonalInterviewStageCode { get; set; }

    public int StepNumber { get; set; }

    public string? UserCodeResponsibleInterview { get; set; }

    public virtual RecruitJob RecruitJobNavigation { get; set; }

    public virtual PersonalInterviewStages PersonalInterviewStagesNavigation { get; set; }
}
