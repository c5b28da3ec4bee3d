/*
 * Entity storing one evaluation parameter value as a string, linking a stage detail to the
 * interview stage's evaluation parameter entry.
 */
namespace DAL.Recruitment.Entities;

public class JobApplyingStageEvaluation
{
    public int JobApplyingStageEvaluationCode { get; set; }

    public int EvaluationInterviewStageCode { get; set; }

    public string ParameterValue { get; set; }

    public int JobApplyingStageDetailCode { get; set; }

    public virtual EvaluationInterviewStage EvaluationInterviewStageNavigation { get; set; }

    public virtual JobApplyingStageDetail JobApplyingStageDetailNavigation { get; set; }
}
