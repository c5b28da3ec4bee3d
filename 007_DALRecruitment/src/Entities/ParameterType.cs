/*
 * Lookup row with a byte code, English and Arabic names, an active flag, and the evaluation
 * parameters that reference it.
 */
namespace DAL.Recruitment.Entities;

public class ParameterType
{
    public byte ParameterTypeCode { get; set; }
    public string? Name { get; set; }
    public string? Arabic_Name { get; set; }
    public bool IsActive { get; set; }
	
    public virtual ICollection<EvaluationParameter> EvaluationParameters { get; set; }

}
