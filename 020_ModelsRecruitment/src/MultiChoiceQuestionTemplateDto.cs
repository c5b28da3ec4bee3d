/*
 * A question template variant whose MultiChoiceAnswers list starts empty rather than null.
 */
namespace Models.Recruitment;

public class MultiChoiceQuestionTemplateDto : QuestionTemplateDto
{
    public List<MultiChoiceAnswerDto> MultiChoiceAnswers { get; set; }
    public MultiChoiceQuestionTemplateDto()
    {
        MultiChoiceAnswers = new();
    }
}
