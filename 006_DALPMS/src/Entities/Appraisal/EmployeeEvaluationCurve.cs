/*
 * Header for a curve, identified by CurveCode, under one evaluation type and period. It has an
 * integer CurveStatus and audit fields. Its per-employee rows are in
 * EmployeeEvaluationCurveDetails and link back through EmployeeEvaluationCurveCode.
 */
using System;
using System.Collections.Generic;

namespace DAL.PMS.Entities.Appraisal
{
    public class EmployeeEvaluationCurve
    {
        public int EmployeeEvaluationCurveCode { get; set; }
        public int EvaluationTypeCode { get; set; }
        public int EvaluationPeriodCode { get; set; }
        public int CurveCode { get; set; }
        public int CurveStatus { get; set; }
        public int CreatedBy { get; set; }
        public DateTime CreationDate { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModificationDate { get; set; }
        public virtual ICollection<EmployeeEvaluationCurveDetails> EmployeeEvaluationCurveDetails { get; set; }

    }
}
