/*
 * Holds one appraisal category's share of an EmployeeEvaluation: a target percentage, an actual
 * percentage filled in later, and optional competency and KPI weights. It owns the element-level
 * scores in EmployeeEvaluationItems and the promotion choices in EvaluationItemPromotionStatus.
 */
using System;
using System.Collections.Generic;

namespace DAL.PMS.Entities.Appraisal
{
    public class EmployeeEvaluationCategory
    {
        public int EmployeeEvaluationCategoryCode { get; set; }
        public int EmployeeEvaluationCode { get; set; }
        public int AppraisalCategoryCode { get; set; }
        public double TargetPercentage { get; set; }
        /// <summary>
        /// TargetPercentage is required, while ActualPercentage, the modifier fields and both
        /// weights stay null until they are set.
        /// </summary>
        public double? ActualPercentage { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModificationDate { get; set; }
        public string ModificationDateHijri { get; set; }
        public double? CategoryWeightCompetency { get; set; }
        public double? CategoryWeightKpi { get; set; }
        /*Navigator*/
        public virtual EmployeeEvaluation EmployeeEvaluations { get; set; }
        public virtual AppraisalCategory AppraisalCategories { get; set; }
        public virtual ICollection<EmployeeEvaluationItem> EmployeeEvaluationItems { get; set; }
        public virtual ICollection<EvaluationItemPromotionStatus> EvaluationItemPromotionStatus { get; set; }

    }
}
