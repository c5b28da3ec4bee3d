/*
 * Describes a survey type with English and Arabic names, measurable and without-categories flags,
 * its linked categories and audit data.
 */
using SharedKernel.Global.Dto;

namespace Models.AdditionalHR.Survey;

public class SurveyTypeDto
{
    public int? SurveyTypeCode { get; set; }
    public string? Name { get; set; }
    public string? Arabic_Name { get; set; }
    public bool Measurable { get; set; }
    public bool WithoutCategories { get; set; }
    public List<SurveyTypeCategoryDto>? SurveyTypeCategories { get; set; }
    public CreateModifyDto? Audit { get; set; }
}
