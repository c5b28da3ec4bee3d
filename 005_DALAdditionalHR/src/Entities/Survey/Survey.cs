/*
 * Defines a survey with bilingual names, a type, an employee rule filter and a date range from
 * start to end. It gathers the survey's questions, employee entries and answers.
 */
using SharedKernel.Global.Entities;

namespace DAL.AdditionalHR.Entities.Survey;

public class Survey : IAudit
{
    public int SurveyCode { get; set; }

    public string Name { get; set; } = null!;

    public string Arabic_Name { get; set; } = null!;

    public int SurveyTypeCode { get; set; }

    /// <summary>
    /// Not nullable, so a survey always carries a filter id alongside the EmployeeRuleFilter
    /// navigation.
    /// </summary>
    public int EmployeeRuleFilterId { get; set; }
    
    public DateTime StartDate { get; set; }

    public DateTime EndDate { get; set; }

    public CreateModify Audit { get; set; } = null!;

    public SurveyType SurveyType { get; set; } = null!;

    public ICollection<SurveyQuestion> SurveyQuestions { get; set; } = [];

    public ICollection<EmployeeSurvey> EmployeeSurveys { get; set; } = [];

    public ICollection<EmployeeSurveyQuestionAnswer> EmployeeSurveyQuestionAnswer { get; set; } = [];
    public EmployeeRuleFilter EmployeeRuleFilter { get; set; } = null!;
}
