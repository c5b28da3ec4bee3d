/*
 * Query input for an employee's appraisal elements by element type, department, position, section,
 * categories, evaluation type and period. Categories come both as a string and as a list, and the
 * employee both as a plain and as a nullable int.
 */
using System.Collections.Generic;

namespace Models.PMS.Appraisal
{
    public class PositionsAppraisalElementSrch
    {
        public int ElementTypeCode { get; set; }
        public string DepartmentCode { get; set; }
        public string PositionCode { get; set; }
        public string SectionCode { get; set; }
        public string AppraisalCategoryCodes { get; set; }
        public List<int> appraisalCategoryCodesList { get; set; }
        public int EmployeeId { get; set; }
        public int? EmployeeIdNull { get; set; }
        public int EvaluationTypeCode { get; set; }
        public int EvaluationPeriodCode { get; set; }
    }
}
