/*
 * Stores one closed-answer value for a question template as a byte, so the value is limited to
 * 0–255.
 */
namespace DAL.PMS.Entities
{
    public class ClosedAnswer
    {
        public int ClosedAnswerCode { get; set; } 
        public int QuestionTemplateCode { get; set; } 
        public byte AnswerValue { get; set; }
        public virtual QuestionTemplate QuestionTemplateNavigation { get; set; }
    }
}
