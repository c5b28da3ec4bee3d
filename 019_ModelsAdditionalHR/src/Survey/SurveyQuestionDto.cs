/*
 * Describes a question placed in a survey, optionally under a category, with copies of the
 * template's type, kind, descriptions and grade, plus an answer text and an answer code. It also
 * embeds the full SurveyCategoryDto, QuestionTemplateDtoAdditionalHR and SurveyDto objects.
 */
namespace Models.AdditionalHR.Survey;

public class SurveyQuestionDto
{
    public int SurveyQuestionCode { get; set; }
    public int QuestionTemplateCode { get; set; }
    public int SurveyCode { get; set; }
    public int? SurveyCategoryCode { get; set; }
    public string SurveyCategoryName { get; set; }
    public string QuestionTypeName { get; set; }
    public int? QuestionKind { get; set; }
    public string QuestionDescription { get; set; }
    public string QuestionDescription_Arabic { get; set; }
    public int? QuestionGrade { get; set; }
    public int QuestionTypeCode { get; set; }
    public string AnswerText { get; set; }
    public int EmployeeSurveyQuestionAnswerCode { get; set; }

    public SurveyCategoryDto SurveyCategory { get; set; }
    public QuestionTemplateDtoAdditionalHR QuestionTemplate { get; set; }

    public SurveyDto Survey { get; set; }
}
