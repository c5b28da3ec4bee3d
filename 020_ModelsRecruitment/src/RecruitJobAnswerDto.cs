/*
 * Holds one answer to a job question, keyed by job, ForeignerUserCode and question template. Grade
 * and correctness are both nullable, so an answer can exist with neither set.
 */
namespace Models.Recruitment
{
    public class RecruitJobAnswerDto
    {
        public int RecruitJobAnswerCode { get; set; }
        public int RecruitJobCode { get; set; }
        public int ForeignerUserCode { get; set; }
        public int QuestionTemplateCode { get; set; }
        public string QuestionAnswer { get; set; }
        public int? AnswerGrade { get; set; }
        /// <summary>
        /// Has three states: true, false, or null when no correctness is recorded.
        /// </summary>
        public bool? IsTrue { get; set; }
        public virtual QuestionTemplateDto QuestionTemplateNavigation { get; set; }
    }
}
