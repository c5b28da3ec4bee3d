/*
 * Pairs one survey type code with one survey category code.
 */
namespace Models.AdditionalHR.Survey;

public class SurveyTypeCategoryDto
{
    public int SurveyTypeCode { get; set; }
    public int SurveyCategoryCode { get; set; }
}
