/*
 * Holds a from-to date pair offered as a range answer for a question template, which it references
 * by template code.
 */
#nullable disable
using SharedKernel.PMS;

namespace Models.PMS;

public partial class DateRangeAnswerDto
{
    public int DateRangeAnswerCode { get; set; }

    public int QuestionTemplateCode { get; set; }

    public DateTime FromDate { get; set; }

    public DateTime ToDate { get; set; }

    public virtual QuestionTemplateDto QuestionTemplateNavigation { get; set; }
}
