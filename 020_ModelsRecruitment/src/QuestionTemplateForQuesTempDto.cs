/*
 * A narrower question template shape that repeats the core fields of QuestionTemplateDto. It
 * carries no ranking, rating, survey, position or audit members, and its type navigation uses
 * QuestionTypeListDto.
 */
namespace Models.Recruitment
{
    public class QuestionTemplateForQuesTempDto
    {
        public int? QuestionTemplateCode { get; set; }
        public int QuestionTypeCode { get; set; }
        public int QuestionKind { get; set; }
        public string QuestionDescription { get; set; }
        public string QuestionDescription_Arabic { get; set; }
        public int? QuestionGrade { get; set; }
        public string QuestionTypeName { get; set; }
        public bool IsQuestionUsed { get; set; }
        public bool IsDefaultForNewJob { get; set; }

        public bool IsActive { get; set; }
        public bool IsMandatoryQuestion { get; set; }

        public virtual List<ClosedAnswerDto> ClosedAnswers { get; set; }
        public virtual List<DateRangeAnswerDto> DateRangeAnswers { get; set; }
        public virtual List<MultiChoiceAnswerDto> LstMultiChoiceAnswerModel { get; set; }
        public virtual List<NumRangeAnswerDto> NumRangeAnswers { get; set; }
        public virtual QuestionTypeListDto QuestionTypeNavigation { get; set; }
        public virtual List<RecruitJobQuestionDto> RecruitJobQuestions { get; set; }

        /// <summary>
        /// Only the multiple-choice list is created here. The other answer lists and
        /// RecruitJobQuestions remain null unless set.
        /// </summary>
        public QuestionTemplateForQuesTempDto()
        {
            LstMultiChoiceAnswerModel = new();
        }
    }
}
