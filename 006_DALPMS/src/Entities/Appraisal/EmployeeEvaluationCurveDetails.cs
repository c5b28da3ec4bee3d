/*
 * Holds one employee's row under an EmployeeEvaluationCurve. It copies the employee's section,
 * department and division codes and stores an EvaluationPercentage, an AppraisallevelCode, an
 * integer Status and audit fields. EmployeeEvaluationCurveCode ties the row to its header.
 */
using System;

namespace DAL.PMS.Entities.Appraisal
{
    public class EmployeeEvaluationCurveDetails
    {
        public int EmployeeEvaluationCurveDetailCode { get; set; }
        public int EmployeeEvaluationCurveCode { get; set; }
        public int EmployeeCode { get; set; }
        public string SectionCode { get; set; }
        public string DepartmentCode { get; set; }
        public string DivisionCode { get; set; }
        public double EvaluationPercentage { get; set; }
        public int AppraisallevelCode { get; set; }
        public int CreatedBy { get; set; }
        public DateTime CreationDate { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModificationDate { get; set; }
        public int Status { get; set; }
        public virtual EmployeeEvaluationCurve EmployeeEvaluationCurve { get; set; }

    }

}
