/*
 * Links a question template to a survey category using only the two codes and their navigations.
 */
namespace DAL.AdditionalHR.Entities.Survey;

public class QuestionTemplateSurveyCategory
{
    public int QuestionTemplateCode { get; set; }

    public int SurveyCategoryCode { get; set; }

    public virtual SurveyCategory SurveyCategory { get; set; } = null!;

    public virtual QuestionTemplate QuestionTemplate { get; set; } = null!;
}
