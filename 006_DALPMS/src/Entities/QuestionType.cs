/*
 * Names a question type and lists the templates classified under it through QuestionTypeCode.
 */
using System.Collections.Generic;

namespace DAL.PMS.Entities
{
    public class QuestionType  
    {
        public int QuestionTypeCode { get; set; } 

        public string Name { get; set; } 

        public string? Arabic_Name { get; set; }
        public virtual ICollection<QuestionTemplate> QuestionTemplates { get; set; }
    }
}
