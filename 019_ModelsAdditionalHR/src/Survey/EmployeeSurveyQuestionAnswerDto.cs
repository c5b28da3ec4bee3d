/*
 * Stores one employee's answer to one survey question, keyed by template, survey and employee
 * survey codes, as free text, an optional grade or a true/false value.
 */
using SharedKernel.Global.Dto;

namespace Models.AdditionalHR.Survey;

public class EmployeeSurveyQuestionAnswerDto
{
   public int EmployeeSurveyQuestionAnswerCode { get; set; }
   public int QuestionTemplateCode { get; set; }
   public int SurveyCode { get; set; }
   public int EmployeeSurveyCode { get; set; }
   public string? AnswerText { get; set; }
   public int? AnswerGrade { get; set; }
   public bool? IsTrue { get; set; }
   public int? SurveyCategoryCode { get; set; }
   public CreateModifyDto? Audit { get; set; }
}
