/*
 * Lookup of question types, each with optional English and Arabic names and the templates that use
 * it.
 */
namespace DAL.Recruitment.Entities;

public class QuestionType
{
	public int QuestionTypeCode { get; set; }
	public string? Name { get; set; }
	public string? Arabic_Name { get; set; }
    public virtual ICollection<QuestionTemplate> QuestionTemplates { get; set; }

}
