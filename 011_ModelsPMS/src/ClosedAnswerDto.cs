/*
 * Holds one byte answer value for a question template, linked back through its code and a
 * navigation property.
 */
#nullable disable
using SharedKernel.PMS;

namespace Models.PMS;

public partial class ClosedAnswerDto
{
    public int ClosedAnswerCode { get; set; }

    public int QuestionTemplateCode { get; set; }

    public byte AnswerValue { get; set; }

    public virtual QuestionTemplateDto QuestionTemplateNavigation { get; set; }
}
