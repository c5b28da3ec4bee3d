/*
 * Defines a reusable question with type, kind, bilingual text, a default grade, flags and an
 * optional menu code. It owns six answer-definition collections: closed, date range, multiple
 * choice, numeric range, rating and ranking. Appraisal setting details reuse it through
 * AppraisalSettingDetailQuestion, and recorded answers point back to it.
 */
using SharedKernel.Global.Entities;
using System.Collections.Generic;

namespace DAL.PMS.Entities
{
    public class QuestionTemplate : IAudit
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

        public string? QuestionDescription_Arabic { get; set; }

        /// <summary>
        /// Both codes are nullable here, so a template need not have an element or evaluation type.
        /// EmployeeEvaluationSurveyAnswer stores the same pair as required bytes.
        /// </summary>
        public byte? ElementTypeCode { get; set; } 
        public byte? EvaluationTypeCode { get; set; }
        public virtual CreateModify? Audit { get; set; }
        public virtual ICollection<ClosedAnswer> ClosedAnswers { get; set; }
        public virtual ICollection<DateRangeAnswer> DateRangeAnswers { get; set; }
        public virtual ICollection<MultiChoiceAnswer> MultiChoiceAnswers { get; set; }
        public virtual ICollection<NumRangeAnswer> NumRangeAnswers { get; set; }
        public virtual ICollection<RatingAnswer> RatingAnswers { get; set; }
        public virtual ICollection<RankingAnswer> RankingAnswers { get; set; }
        public virtual QuestionType QuestionTypeNavigation { get; set; }
        public virtual ICollection<AppraisalSettingDetailQuestion> AppraisalSettingDetailQuestions { get; set; }
        public virtual ICollection<EmployeeEvaluationSurveyAnswer> EmployeeEvaluationSurveyAnswers { get; set; }
    }
}
