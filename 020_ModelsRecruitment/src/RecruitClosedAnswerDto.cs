/*
 * Closed answer to a recruit job question, stored as a single byte value.
 */
namespace Models.Recruitment
{
    public class RecruitClosedAnswerDto
    {
        public int RecruitClosedAnswerCode { get; set; }

        public int RecruitJobQuestionCode { get; set; }

        public byte AnswerValue { get; set; }
    }
}
