/*
 * Holds one rating step for a question template, made of its number and a symbol icon string.
 */
#nullable disable
using SharedKernel.PMS;

namespace Models.PMS;

public partial class RatingAnswerDto
{
    public int RatingAnswerCode { get; set; }

    public int QuestionTemplateCode { get; set; }

    public int RatingNumber { get; set; }

    public string RatingSymbolIcon { get; set; }

    public virtual QuestionTemplateDto QuestionTemplateNavigation { get; set; }
}
