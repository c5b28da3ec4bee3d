/*
 * Records one answer from an evaluator about one employee within a sub-evaluation, stamped with an
 * evaluation date. The answer can be free text, a grade or a true/false value, and all three are
 * nullable. The question is referenced directly by QuestionTemplateCode and also through the
 * AppraisalSettingDetailQuestion link, which carries its own QuestionTemplateCode.
 */
using DAL.PMS.Entities.PerformanceSystem;
using SharedKernel.Global.Entities;
using System;

namespace DAL.PMS.Entities
{
    public class EmployeeEvaluationSurveyAnswer  
    {
        public int EmployeeEvaluationSurveyAnswerCode { get; set; }

        public int AppraisalSettingDetailQuestionCode { get; set; }

        public int SubEvaluationCode { get; set; }

        public int EmployeeCode { get; set; }

        public int QuestionTemplateCode { get; set; }

        public string? QuestionAnswer { get; set; }

        public int? AnswerGrade { get; set; }

        public bool? IsTrue { get; set; }

        public int EvaluationBy { get; set; }

        public byte EvaluationTypeCode { get; set; }

        public byte ElementTypeCode { get; set; }

        public DateTime EvaluationDate { get; set; } 

        public virtual QuestionTemplate QuestionTemplates { get; set; }
        public virtual SubEvaluation SubEvaluations { get; set; }
        public virtual AppraisalSettingDetailQuestion AppraisalSettingDetailQuestions { get; set; }

    }
}
