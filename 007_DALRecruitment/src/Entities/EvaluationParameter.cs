/*
 * Entity for an interview evaluation parameter whose ParameterTypeCode selects its parameter type;
 * it carries an optional maximum degree, an active flag, audit columns and choices, and is
 * attached to interview stages.
 */
namespace DAL.Recruitment.Entities;

public class EvaluationParameter
{
    public int EvaluationParameterCode { get; set; }

    public string Name { get; set; }

    public string Arabic_Name { get; set; }

    public bool IsActive { get; set; }

    public int CreatedBy { get; set; }

    public DateTime CreationDate { get; set; }

    public int? ModifiedBy { get; set; }

    public DateTime? ModificationDate { get; set; }

    public byte ParameterTypeCode { get; set; }

    /// <summary>
    /// Nullable, so a parameter need not set a maximum degree.
    /// </summary>
    public int? MaxValueDegree { get; set; }

    public virtual ParameterType ParameterTypeNavigation { get; set; }

    public virtual ICollection<EvaluationInterviewStage> EvaluationInterviewStages { get; set; }

    public virtual ICollection<EvaluationParameterChoice> EvaluationParameterChoices { get; set; }
}
