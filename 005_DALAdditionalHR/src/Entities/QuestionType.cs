/*
 * Names a question type in English and Arabic and lists the question templates that use it.
 */
namespace DAL.AdditionalHR.Entities;

public class QuestionType
{
    public int QuestionTypeCode { get; set; }

    public string Name { get; set; } = null!;

    public string Arabic_Name { get; set; } = null!;

    public virtual ICollection<QuestionTemplate> QuestionTemplates { get; set; } = null!;
}
