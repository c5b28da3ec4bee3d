/*
 * Holds one option of a ranking question template, with English and Arabic descriptions and an
 * integer RankingAnswerCorrect value for each option.
 */
#nullable disable
using SharedKernel.PMS;

namespace Models.PMS;

public partial class RankingAnswerDto
{
    public int RankingAnswerCode { get; set; }

    public int QuestionTemplateCode { get; set; }

    public string AnswerDescription { get; set; }

    public int RankingAnswerCorrect { get; set; }

    public string AnswerDescription_Arabic { get; set; }

    public virtual QuestionTemplateDto QuestionTemplateNavigation { get; set; }
}
