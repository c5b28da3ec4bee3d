/*
 * Stores one answer that an employee gave to a survey question template. It is tied to both the
 * survey and the employee's survey entry, and optionally to a survey category.
 */
using SharedKernel.Global.Entities;

namespace DAL.AdditionalHR.Entities.Survey;

public class EmployeeSurveyQuestionAnswer : IAudit
{
    public int EmployeeSurveyQuestionAnswerCode { get; set; }

    public int QuestionTemplateCode { get; set; }
    public QuestionTemplate QuestionTemplate { get; set; } = null!;

    public int SurveyCode { get; set; }
    public Survey Survey { get; set; } = null!;

    public int EmployeeSurveyCode { get; set; }
    public EmployeeSurvey EmployeeSurvey { get; set; } = null!;

    public string? AnswerText { get; set; }
    public int? AnswerGrade { get; set; }

    public bool? IsTrue { get; set; }

    public int? SurveyCategoryCode { get; set; }
    public SurveyCategory? SurveyCategory { get; set; } = null!;

    /// <summary>
    /// Starts null despite its non-nullable type, so code that creates an answer must assign it.
    /// </summary>
    public CreateModify Audit { get; set; } = null!;
}
