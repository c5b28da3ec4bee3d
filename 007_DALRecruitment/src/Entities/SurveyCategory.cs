/*
 * Defines a bilingual survey category lookup. Through IAudit, its creation and modification data
 * sit in Audit.
 */
using SharedKernel.Global.Entities;
using SharedKernel.Global.Entities;

namespace DAL.Recruitment.Entities;

public class SurveyCategory : IAudit
{
    public int SurveyCategoryCode { get; set; }

    public string Name { get; set; }

    public string Arabic_Name { get; set; }

    public virtual CreateModify Audit { get; set; }

}
