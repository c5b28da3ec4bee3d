/*
 * Links a survey type to a survey category by their two codes.
 */
namespace DAL.AdditionalHR.Entities.Survey;

public class SurveyTypeCategory
{
    public int SurveyTypeCode { get; set; }

    public int SurveyCategoryCode { get; set; }

    public SurveyType SurveyType { get; set; } = null!;

    public SurveyCategory SurveyCategory { get; set; } = null!;
}
