/*
 * Stores one rating option for a question template: its number and its symbol icon text.
 */
namespace DAL.AdditionalHR.Entities;

public class RatingAnswer
{
    public int RatingAnswerCode { get; set; }

    public int QuestionTemplateCode { get; set; }

    public int RatingNumber { get; set; }

    public string RatingSymbolIcon { get; set; } = null!;

    public virtual QuestionTemplate QuestionTemplateNavigation { get; set; } = null!;
}
