/*
 * Holds the same flat fields as SurveyQuestionDto, covering codes, names, descriptions, grade,
 * answer text and answer code. It leaves out the embedded category, template and survey objects,
 * so each row is flat.
 */
namespace Models.AdditionalHR.Survey;

public class SurveyQuestionGridDto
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
}
