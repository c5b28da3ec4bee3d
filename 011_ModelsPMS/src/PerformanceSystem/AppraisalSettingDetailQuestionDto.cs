/*
 * Defines four shapes of a question attached to an appraisal setting detail row. Each is keyed by
 * the detail code and a question template code and carries an optional grade, a mandatory flag and
 * a question kind. The shapes differ in how much display data and navigation they bring along.
 */
using Models.PMS.PerformanceSystem.QuestionTemplate;

namespace Models.PMS.PerformanceSystem;

public class AppraisalSettingDetailQuestionDto
{
    public int AppraisalSettingDetailQuestionCode { get; set; }
    public int AppraisalSettingDetailCode { get; set; }
    public int QuestionTemplateCode { get; set; }
    public int? QuestionGrade { get; set; }
    public bool IsMandatoryQuestion { get; set; }
    public int QuestionKind { get; set; }
    /// <summary>
    /// Optional references to the owning detail row and the question template, both nullable.
    /// </summary>
    public virtual AppraisalSettingDetailDto? AppraisalSettingDetails { get; set; }
    public virtual QuestionTemplatePMSDto? QuestionTemplates { get; set; }
}
/// <summary>
/// Has the same scalar fields as the plain shape but no navigation properties. The question's own
/// code is nullable here.
/// </summary>
public class AppraisalSettingDetailQuestionAddEditDto
{
    public int? AppraisalSettingDetailQuestionCode { get; set; }
    public int AppraisalSettingDetailCode { get; set; }
    public int QuestionTemplateCode { get; set; }
    public int? QuestionGrade { get; set; }
    public bool IsMandatoryQuestion { get; set; }
    public int QuestionKind { get; set; }
}
/// <summary>
/// Adds the question text in English and Arabic, the type code and name, and the grade as a string
/// alongside the numeric grade. It also keeps both navigation references.
/// </summary>
public class AppraisalSettingDetailQuestionGridDto
{
    public int AppraisalSettingDetailQuestionCode { get; set; }
    public int AppraisalSettingDetailCode { get; set; }
    public int QuestionTemplateCode { get; set; }
    public int? QuestionGrade { get; set; }
    public bool IsMandatoryQuestion { get; set; }
    public int QuestionKind { get; set; }
    public string QuestionDescription { get; set; }
    public string QuestionDescription_Arabic { get; set; }
    public int QuestionTypeCode { get; set; }
    public string QuestionTypeName { get; set; }
    public string QuestionGradeString { get; set; }
    public virtual AppraisalSettingDetailDto? AppraisalSettingDetails { get; set; }
    public virtual QuestionTemplatePMSDto? QuestionTemplates { get; set; }
}
/// <summary>
/// Adds the answer text and IsSelected and IsDisabled flags to the grid fields. Both the question
/// code and the kind are nullable here, and the template reference is declared non-nullable.
/// </summary>
public class AppraisalSettingDetailQuestionWithNavDto
{
    public int? AppraisalSettingDetailQuestionCode { get; set; }
    public int AppraisalSettingDetailCode { get; set; }
    public int QuestionTemplateCode { get; set; }
    public string QuestionTypeName { get; set; }
    public int? QuestionKind { get; set; }
    public string QuestionDescription { get; set; }
    public string QuestionDescription_Arabic { get; set; }
    public int? QuestionGrade { get; set; }
    public string QuestionGradeString { get; set; }
    public string? QuestionAnswer { get; set; }
    public bool IsSelected { get; set; }
    public bool IsDisabled { get; set; }
    public int QuestionTypeCode { get; set; }
    public bool IsMandatoryQuestion { get; set; }
    public QuestionTemplatePMSDto QuestionTemplate { get; set; }
}
