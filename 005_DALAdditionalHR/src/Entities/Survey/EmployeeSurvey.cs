/*
 * Links one employee to one survey and gathers that employee's answers; the null! navigations stay
 * null until EF loads them or a caller sets them.
 */
using SharedKernel.Global.Entities;

namespace DAL.AdditionalHR.Entities.Survey;

public class EmployeeSurvey
{
    public int EmployeeSurveyCode { get; set; }

    public int SurveyCode { get; set; }
    public Survey Survey { get; set; } = null!;

    public int EmployeeCode { get; set; }
    public Employee Employee { get; set; } = null!;

    public ICollection<EmployeeSurveyQuestionAnswer> EmployeeSurveyQuestionAnswer { get; set; } = [];
}
