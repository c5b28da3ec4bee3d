/*
 * Defines a numeric range answer for a question template, where either FromNumber or ToNumber may
 * be null.
 */
namespace DAL.PMS.Entities
{
    public class NumRangeAnswer
    {
        public int NumRangeAnswerCode { get; set; } 
        public int QuestionTemplateCode { get; set; } 
        public int? FromNumber { get; set; }
        public int? ToNumber { get; set; }
        public virtual QuestionTemplate QuestionTemplateNavigation { get; set; }
    }
}
