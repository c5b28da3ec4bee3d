/*
 * Defines one rating step of a question template: a RatingNumber paired with a RatingSymbolIcon
 * string.
 */
using System.ComponentModel.DataAnnotations;

namespace DAL.PMS.Entities
{
    public class RatingAnswer
    {
        public int RatingAnswerCode { get; set; } 

        public int QuestionTemplateCode { get; set; }
         
        public int RatingNumber { get; set; }

        public string RatingSymbolIcon { get; set; } 
        public virtual QuestionTemplate QuestionTemplateNavigation { get; set; }
    }
}
