/*
 * One employee's row in an evaluation curve. It holds organisational codes, an evaluation
 * percentage, an appraisal level code and a status. It inherits create/modify fields and can point
 * back to its parent curve.
 */
using SharedKernel.Global.Dto;

namespace Models.PMS.Appraisal
{
    public class EmployeeEvaluationCurveDetailsDto : CreateModifyDto
    {
        public int EmployeeEvaluationCurveDetailCode { get; set; }
        public int EmployeeEvaluationCurveCode { get; set; }
        public int EmployeeCode { get; set; }
        public string SectionCode { get; set; }
        public string DepartmentCode { get; set; }
        public string DivisionCode { get; set; }
        public double EvaluationPercentage { get; set; }
        public int AppraisallevelCode { get; set; }
        public int Status { get; set; }
        /// <summary>
        /// The parent curve's detail list holds objects of this type, so a loaded graph can refer
        /// in both directions.
        /// </summary>
        public EmployeeEvaluationCurveDto EmployeeEvaluationCurve { get; set; }
    }
}
