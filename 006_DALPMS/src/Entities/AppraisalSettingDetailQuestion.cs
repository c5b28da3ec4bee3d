/*
 * Links a question template to an appraisal setting detail and records the answers given against
 * that link. QuestionGrade and QuestionKind also exist on QuestionTemplate. Holding them here lets
 * one template carry different values in each setting detail.
 */
using DAL.PMS.Entities.PerformanceSystem;
using SharedKernel.Global.Entities;
using System.Collections.Generic;

namespace DAL.PMS.Entities
{
    public class AppraisalSettingDetailQuestion
    {
        public int AppraisalSettingDetailQuestionCode { get; set; }
        public int AppraisalSettingDetailCode { get; set; }
        public int QuestionTemplateCode { get; set; }
        public int? QuestionGrade { get; set; }
        public bool IsMandatoryQuestion { get; set; }
        public int QuestionKind { get; set; }

        public virtual AppraisalSettingDetail AppraisalSettingDetails { get; set; }
        public virtual ICollection<EmployeeEvaluationSurveyAnswer> EmployeeEvaluationSurveyAnswers { get; set; }
        public virtual QuestionTemplate QuestionTemplates { get; set; }
    }
}
