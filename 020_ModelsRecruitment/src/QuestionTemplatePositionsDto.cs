/*
 * Plain record pairing a question template code with a position code, plus its own link code.
 */
namespace Models.Recruitment
{
    public class QuestionTemplatePositionsDto
    {
        public int QuestionTemplatePositionCode { get; set; }
        public string PositionCode { get; set; }
        public int QuestionTemplateCode { get; set; }
    }
}
