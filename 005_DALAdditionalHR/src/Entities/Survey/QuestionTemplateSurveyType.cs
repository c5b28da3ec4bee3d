/*
 * Links a question template to a survey type using only the two codes and their navigations.
 */
namespace DAL.AdditionalHR.Entities.Survey;

public class QuestionTemplateSurveyType
{
    public int QuestionTemplateCode { get; set; }

    public int SurveyTypeCode { get; set; }

    public virtual SurveyType SurveyType { get; set; } = null!;

    public virtual QuestionTemplate QuestionTemplate { get; set; } = null!;
}
