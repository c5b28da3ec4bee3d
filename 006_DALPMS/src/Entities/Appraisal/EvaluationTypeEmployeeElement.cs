/*
 * Tracks one employee's element record for an EvaluationType and EvaluationPeriod through a series
 * of stages. Each stage is a boolean flag paired with a nullable date: sent to the manager, final
 * sent to the employee, evaluated, and final evaluated. The record also holds approver and
 * evaluator codes and audit fields. The element choices are in
 * EvaluationTypeEmployeeElementDetails and the final values are in
 * EvaluationTypeEmployeeElementFinalDetails.
 */
using System;
using System.Collections.Generic;

namespace DAL.PMS.Entities.Appraisal
{
    public class EvaluationTypeEmployeeElement
    {
        public int EvaluationTypeEmployeeElementCode { get; set; }
        public int EvaluationTypeCode { get; set; }
        public int EvaluationPeriodCode { get; set; }
        public int EmployeeCode { get; set; }
        public bool IsSentToManger { get; set; }
        public DateTime? SendToMangerDate { get; set; }
        /// <summary>
        /// ApprovedByTypeCode is a required int, while ApprovedByUserCode and all of the
        /// evaluate-stage user and type codes are nullable.
        /// </summary>
        public int ApprovedByTypeCode { get; set; }
        public int? ApprovedByUserCode { get; set; }
        public bool IsFinalSentToEmployee { get; set; }
        public DateTime? FinalSentToEmployeeDate { get; set; }
        /// <summary>
        /// The evaluate stage has its own evaluator and approver codes, separate from the approval
        /// codes above.
        /// </summary>
        public bool IsEvaluated { get; set; }
        public DateTime? EvaluatedDate { get; set; }
        public int? EvaluatedByUserCode { get; set; }
        public int? EvaluateApprovedByTypeCode { get; set; }
        public int? EvaluateApprovedByUserCode { get; set; }
        public bool IsFinalEvaluated { get; set; }
        public DateTime? FinalEvaluateDate { get; set; }
        public int CreatedBy { get; set; }
        public DateTime CreationDate { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModificationDate { get; set; }
        /*Navigator*/
        public virtual EvaluationPeriod EvaluationPeriod { get; set; }
        public virtual EvaluationType EvaluationType { get; set; }
        public virtual ICollection<EvaluationTypeEmployeeElementDetail> EvaluationTypeEmployeeElementDetails { get; set; }
        public virtual ICollection<EvaluationTypeEmployeeElementFinalDetail> EvaluationTypeEmployeeElementFinalDetails { get; set; }
    }
}
