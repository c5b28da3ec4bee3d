/*
 * Holds the score for one AppraisalElement inside an EmployeeEvaluationCategory: the target and
 * actual values, the employee code of the evaluator, an optional element weight, and audit fields
 * in Gregorian and Hijri form.
 */
using System;

namespace DAL.PMS.Entities.Appraisal
{
   public class EmployeeEvaluationItem
    {
        public int EmployeeEvaluationItemCode { get; set; }   
        public int EmployeeEvaluationCategoryCode { get; set; }
        public int AppraisalElementCode { get; set; }
        public double TargetValue { get; set; }
        /// <summary>
        /// ActualValue is a non-nullable double, so a new item starts at 0 and cannot use null to
        /// mean that no score has been given.
        /// </summary>
        public double ActualValue { get; set; }
        public int EvaluatedByEmpCode { get; set; }
        public int CreatedBy { get; set; }
        public DateTime CreationDate { get; set; }
        public string CreationDateHijri { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModificationDate { get; set; }
        public string ModificationDateHijri { get; set; }
        public double? ElementWeight { get; set; }
        //-----------Navigation----------
        public virtual EmployeeEvaluationCategory EmployeeEvaluationCategory { get; set; }
        public virtual AppraisalElement AppraisalElement {get;set;}
    }
}
