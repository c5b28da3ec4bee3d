/*
 * Defines a survey type with bilingual names and the Measurable and WithoutCategories flags. It
 * holds its categories through SurveyTypeCategory links and the surveys of that type.
 */
using SharedKernel.Global.Entities;

namespace DAL.AdditionalHR.Entities.Survey;

public class SurveyType : IAudit
{
    public int SurveyTypeCode { get; set; }

    public string Name { get; set; } = null!;

    public string Arabic_Name { get; set; } = null!;

    public bool Measurable { get; set; }

    public bool WithoutCategories { get; set; }

    public virtual CreateModify Audit { get; set; } = null!;

    public ICollection<SurveyTypeCategory> SurveyTypeCategories { get; set; } = [];

    public ICollection<Survey> Surveys { get; set; } = [];
}
