/*
 * Names a survey category in English and Arabic, holds its audit record, and collects the survey
 * type links, survey questions and answers filed under it.
 */
using SharedKernel.Global.Entities;

namespace DAL.AdditionalHR.Entities.Survey;

public class SurveyCategory : IAudit
{
    public int SurveyCategoryCode { get; set; }

    public string Name { get; set; } = null!;

    public string Arabic_Name { get; set; } = null!;

    public virtual CreateModify Audit { get; set; } = null!;

    public ICollection<SurveyTypeCategory> SurveyTypeCategories { get; set; } = [];

    public ICollection<SurveyQuestion> SurveyQuestions { get; set; } = [];
    public ICollection<EmployeeSurveyQuestionAnswer> EmployeeSurveyQuestionAnswer { get; set; } = [];
}
