/*
 * Entity for one choice of an evaluation parameter, with description text and an IsTrue flag.
 */
namespace DAL.Recruitment.Entities;

public class EvaluationParameterChoice
{
    public int EvaluationParameterChoiceCode { get; set; }

    public int EvaluationParameterCode { get; set; }

    public string Description { get; set; }

    public bool IsTrue { get; set; }

    public virtual EvaluationParameter EvaluationParameterCodeNavigation { get; set; }
}
