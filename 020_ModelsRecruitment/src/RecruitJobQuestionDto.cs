/*
 * Represents a question attached to a recruit job. It holds the question's template, kind, grade,
 * English and Arabic text, selection and mandatory flags, and six answer lists, one for each
 * answer type. RecruitJobQuestionValidator checks its grade.
 */
using System.Collections.Generic;
using FluentValidation;
using Models.Recruitment.Resource;
using SharedKernel.Recruitment;

namespace Models.Recruitment
{
    public class RecruitJobQuestionDto
    {
        public int RecruitJobQuestionCode { get; set; }
        public int RecruitJobCode { get; set; }
        public int QuestionTemplateCode { get; set; }
        public string QuestionTypeName { get; set; }
        public int? QuestionKind { get; set; }
        public string QuestionDescription { get; set; }
        public string QuestionDescription_Arabic { get; set; }
        public int? QuestionGrade { get; set; }
        /// <summary>
        /// The grade is held both as a nullable number and as text; nothing here derives one from
        /// the other.
        /// </summary>
        public string QuestionGradeString { get; set; }
        public bool IsSelected { get; set; }
        public bool IsDisabled { get; set; }
        public int QuestionTypeCode { get; set; }
        public bool IsMandatoryQuestion { get; set; }
        public bool IsAnswerChanged { get; set; }
        public QuestionTemplateDto QuestionTemplate { get; set; }
        /// <summary>
        /// Each answer list has its own element type; nothing here ties which lists are filled to
        /// QuestionTypeCode.
        /// </summary>
        public List<RecruitClosedAnswerDto> Rec_RecruitClosedAnswer { get; set; }
        public List<RecruitDateRangeAnswerDto> Rec_RecruitDateRangeAnswer { get; set; }
        public List<NumRangeAnswerDto> Rec_RecruitNumRangeAnswer { get; set; }
        public List<RecruitMultiChoiceAnswerDto> Rec_RecruitMultiChoiceAnswer { get; set; }
        public List<RecruitRatingAnswerDto> Rec_RecruitRatingAnswer { get; set; }
        public List<RecruitRankingAnswerDto> Rec_RecruitRankingAnswer { get; set; }
    }
}
