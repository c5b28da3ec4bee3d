/*
 * Join entity attaching one evaluation parameter to one personal interview stage; stage
 * evaluations reference it to record a parameter value against a stage detail.
 */
namespace DAL.Recruitment.Entities;

public class EvaluationInterviewStage
{
    public int EvaluationInterviewStageCode { get; set; }

    public int PersonalInterviewStageCode { get; set; }

    public int EvaluationParameterCode { get; set; }

    public virtual EvaluationParameter EvaluationParameterNavigation { get; set; }

    public virtual PersonalInterviewStages PersonalInterviewStagesNavigation { get; set; }

    public virtual ICollection<JobApplyingStageEvaluation> JobApplyingStageEvaluations { get; set; }
}
