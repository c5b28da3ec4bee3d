/*
 * Carries the same scalar fields and QuestionTemplate as RecruitJobQuestionDto but none of its six
 * answer lists, so an instance holds a question and its template without any answers.
 * CandidateQuestionAnswerDto uses this type for its question list.
 */
using FluentValidation;
using Models.Recruitment.Resource;
using SharedKernel.Recruitment;

namespace Models.Recruitment
{
    public class RecruitJobQuestionWithNavDto
    {
        public int RecruitJobQuestionCode { get; set; }
        public int RecruitJobCode { get; set; }
        public int QuestionTemplateCode { get; set; }
        public string QuestionTypeName { get; set; }
        public int? QuestionKind { get; set; }
        public string QuestionDescription { get; set; }
        public string QuestionDescription_Arabic { get; set; }
        public int? QuestionGrade { get; set; }
        public string QuestionGradeString { get; set; }
        public bool IsSelected { get; set; }
        public bool IsDisabled { get; set; }
        public int QuestionTypeCode { get; set; }
        public bool IsMandatoryQuestion { get; set; }
        public bool IsAnswerChanged { get; set; }
        public QuestionTemplateDto QuestionTemplate { get; set; }
    }
}
