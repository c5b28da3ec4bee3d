/*
 * Holds one option of a multiple-choice question template, with English text and optional Arabic
 * text. IsTrue flags the option.
 */
namespace DAL.PMS.Entities
{
    public class MultiChoiceAnswer  
    {
        public int MultiChoiceAnswerCode { get; set; } 

        public int QuestionTemplateCode { get; set; }

        public string AnswerDescription { get; set; } 

        public bool IsTrue { get; set; }

        public string? AnswerDescription_Arabic { get; set; }
        public virtual QuestionTemplate QuestionTemplateNavigation { get; set; }
    }
}
