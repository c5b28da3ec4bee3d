/*
 * Defines a date-range answer for a question template. FromDate and ToDate are non-nullable, so
 * every row holds both bounds.
 */
using System;

namespace DAL.PMS.Entities
{
    public class DateRangeAnswer  
    {
        public int DateRangeAnswerCode { get; set; } 

        public int QuestionTemplateCode { get; set; } 

        public DateTime FromDate { get; set; } 

        public DateTime ToDate { get; set; }
        public virtual QuestionTemplate QuestionTemplateNavigation { get; set; }

    }
}
