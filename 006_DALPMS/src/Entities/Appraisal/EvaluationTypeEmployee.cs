/*
 * Places an employee under an EvaluationType and copies that employee's department, section and
 * division codes onto the row.
 */
namespace DAL.PMS.Entities.Appraisal
{
    public class EvaluationTypeEmployee
    {
        public int EvaluationTypeEmployeeCode { get; set; }
        public int EmployeeCode { get; set; }
        public int EvaluationTypeCode { get; set; }
        public string DepartmentCode { get; set; }
        public string SectionCode { get; set; }
        public string DivisionCode { get; set; }
        public virtual EvaluationType EvaluationType { get; set; }
    }
}
