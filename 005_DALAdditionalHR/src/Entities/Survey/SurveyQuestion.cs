/*
 * Places a question template in a survey, optionally under a category; SurveyCategoryCode is
 * nullable, so a question need not have a category.
 */
namespace DAL.AdditionalHR.Entities.Survey;

public class SurveyQuestion
{
    public int SurveyQuestionCode { get; set; }

    public int QuestionTemplateCode { get; set; }

    public int SurveyCode { get; set; }
    public int? SurveyCategoryCode { get; set; }

    public SurveyCategory? SurveyCategory { get; set; } = null!;

    public QuestionTemplate QuestionTemplate { get; set; } = null!;

    public Survey Survey { get; set; } = null!;
}
