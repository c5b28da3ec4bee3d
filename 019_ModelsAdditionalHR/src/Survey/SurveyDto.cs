/*
 * Describes a survey with English and Arabic names, its type, an employee rule filter id, start
 * and end dates, and audit data.
 */
using SharedKernel.Global.Dto;

namespace Models.AdditionalHR.Survey;

public class SurveyDto
{
    public int SurveyCode { get; set; }
    public string? Name { get; set; }
    public string? Arabic_Name { get; set; }
    public int SurveyTypeCode { get; set; }
    public string? SurveyTypeName { get; set; }
    public int EmployeeRuleFilterId { get; set; }
    public DateTime StartDate { get; set; }
    public DateTime EndDate { get; set; }
    public CreateModifyDto? Audit { get; set; }

}
