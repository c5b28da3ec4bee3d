/*
 * A flat grid row of question template fields with no answer lists, navigation or constructor, so
 * its strings default to null.
 */
namespace Models.Recruitment
{
    public  class QuestionTemplateGridDto
    {
            public int? QuestionTemplateCode { get; set; } 
            public int  QuestionTypeCode { get; set; } 
            public int QuestionKind { get; set; } 
            public string  QuestionDescription { get; set; } 
            public string QuestionDescription_Arabic { get; set; } 
            public int? QuestionGrade { get; set; } 
            public string QuestionTypeName { get; set; } 
            public bool IsQuestionUsed { get; set; } 
            public bool IsActive { get; set; }
            public bool IsMandatoryQuestion { get; set; }

    }
}
