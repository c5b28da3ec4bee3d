/*
 * Links a question template to a survey type by the two codes alone, with no key property of its
 * own.
 */
namespace DAL.Recruitment.Entities;

public class QuestionTemplateSurveyType
{
	public int QuestionTemplateCode { get; set; }
	public int SurveyTypeCode { get; set; }
	public virtual SurveyType SurveyType { get; set; }
    public virtual QuestionTemplate QuestionTemplate { get; set; }
}
