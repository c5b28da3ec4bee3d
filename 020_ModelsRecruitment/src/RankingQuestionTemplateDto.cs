/*
 * Question template variant that holds its ranking answer options.
 */
namespace Models.Recruitment
{
    public class RankingQuestionTemplateDto : QuestionTemplateDto
    {
        public List<RankingAnswerDto> RankingAnswers { get; set; }
        public RankingQuestionTemplateDto()
        {
            // Starting with an empty list lets callers add answers without a null check.
            RankingAnswers=new List<RankingAnswerDto>();
        }
    }
}
