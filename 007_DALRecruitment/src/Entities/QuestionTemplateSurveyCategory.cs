/*
 * Links a question template to a survey category by the two codes alone, with no key property of
 * its own.
 */
namespace DAL.Recruitment.Entities;

public class QuestionTemplateSurveyCategory
{
    public int QuestionTemplateCode { get; set; }
	public int SurveyCategoryCode { get; set; }
	public virtual SurveyCategory SurveyCategory { get; set; }
    public virtual QuestionTemplate QuestionTemplate { get; set; }
}
