/*
 * Holds a survey category with English and Arabic names, an optional survey type code and audit
 * data; SurveyCategoryValidator checks it.
 */
using SharedKernel.AdditionalHR;
using SharedKernel.Global.Dto;

namespace Models.AdditionalHR.Survey;

public class SurveyCategoryDto
{
    public int? SurveyCategoryCode { get; set; }
    public int? SurveyTypeCode { get; set; }
    public string? Name { get; set; }
    public string? Arabic_Name { get; set; }
    public CreateModifyDto? Audit { get; set; }
}
