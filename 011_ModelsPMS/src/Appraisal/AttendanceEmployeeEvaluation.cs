/*
 * A flat record of five integer codes linking an employee, the employee who evaluated them, an
 * appraisal category, an employee evaluation category and an employee evaluation; it has no
 * behavior.
 */
namespace Models.PMS.Appraisal
{
    public class AttendanceEmployeeEvaluation
    {

        public int EmployeeCode { get; set; }

        public int EvaluatedByEmpCode { get; set; }

        public int AppraisalCategoryCode { get; set; }

        public int EmployeeEvaluationCategoryCode { get; set; }

        public int EmployeeEvaluationCode { get; set; }
    }
}
