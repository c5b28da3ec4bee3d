/*
 * Describes a question template: its type and kind, its description in two languages, its grade,
 * default and active flags, and one collection per answer kind (closed, date range, multi-choice,
 * numeric range, rating, ranking). It also links to its question type, to the setting-detail
 * questions that use it and to the employee answers given to it. No collection is created here, so
 * each one stays null until it is assigned.
 */
using System.Collections.Generic;

namespace Models.PMS.PerformanceSystem.QuestionTemplate
{
    public class QuestionTemplatePMSDto
    {
        public int QuestionTemplateCode { get; set; }
        public int QuestionTypeCode { get; set; }
        public int QuestionKind { get; set; }
        public string QuestionDescription { get; set; }
        public int? QuestionGrade { get; set; }
        public bool IsDefaultForNewJob { get; set; }
        public int? SystemMenuCode { get; set; }
        public bool IsActive { get; set; }
        public bool IsDefaultForPMS { get; set; }
        /// <summary>
        /// Nullable here, while EmployeeEvaluationSurveyAnswerDto holds these codes as non-null
        /// bytes.
        /// </summary>
        public byte? ElementTypeCode { get; set; }
        public byte? EvaluationTypeCode { get; set; }
        public string QuestionDescription_Arabic { get; set; }
        public virtual SharedKernel.Global.Dto.CreateModifyDto Audit { get; set; }
        public virtual ICollection<ClosedAnswerPMSDto> ClosedAnswers { get; set; }
        public virtual ICollection<DateRangeAnswerPMSDto> DateRangeAnswers { get; set; }
        public virtual ICollection<MultiChoiceAnswerPMSDto> MultiChoiceAnswers { get; set; }
        public virtual ICollection<NumRangeAnswerPMSDto> NumRangeAnswers { get; set; }
        public virtual ICollection<RatingAnswerPMSDto> RatingAnswers { get; set; }
        public virtual ICollection<RankingAnswerPMSDto> RankingAnswers { get; set; }

        public virtual QuestionTypePMSDto QuestionTypeNavigation { get; set; }
        public virtual ICollection<AppraisalSettingDetailQuestionDto> AppraisalSettingDetailQuestions { get; set; }
        public virtual ICollection<EmployeeEvaluationSurveyAnswerDto> EmployeeEvaluationSurveyAnswers { get; set; }
    }
}
