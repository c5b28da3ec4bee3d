/*
 * Links one employee to an evaluation type, carrying the employee's department, section and
 * division codes, display name and a selection flag.
 */
using FluentValidation;

namespace Models.PMS.Appraisal
{
    public class EvaluationTypeEmployeeDto
    {
        public int EvaluationTypeEmployeeCode { get; set; }
        public int EmployeeCode { get; set; }
        public int EvaluationTypeCode { get; set; }
        public string DepartmentCode { get; set; }
        public string SectionCode { get; set; }
        public string DivisionCode { get; set; }
        public string EmployeeName { get; set; }
        public bool IsSelected { get; set; }
    }
}
