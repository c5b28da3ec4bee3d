/*
 * Holds a numeric range answer for a question template, and either bound may be left null.
 */
#nullable disable
using SharedKernel.PMS;

namespace Models.PMS;

public partial class NumRangeAnswerDto
{
    public int NumRangeAnswerCode { get; set; }

    public int QuestionTemplateCode { get; set; }

    public int? FromNumber { get; set; }

    public int? ToNumber { get; set; }

    public virtual QuestionTemplateDto QuestionTemplateNavigation { get; set; }
}
