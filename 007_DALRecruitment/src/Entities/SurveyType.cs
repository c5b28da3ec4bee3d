/*
 * Defines a bilingual survey type with Measurable and WithoutCategories flags. Its CreateModify
 * audit data is exposed through IAudit.
 */
using SharedKernel.Global.Entities;
using SharedKernel.Global.Entities;

namespace DAL.Recruitment.Entities;

public class SurveyType : IAudit
{
    public int SurveyTypeCode { get; set; }

    public string Name { get; set; }

    public string Arabic_Name { get; set; }

    public bool Measurable { get; set; }

    public bool WithoutCategories { get; set; }

    public virtual CreateModify Audit { get; set; }
}
