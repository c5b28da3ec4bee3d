/*
 * Records a course linked to an employee's evaluation category, together with the evaluator and
 * the employee; it is a plain data holder.
 */
namespace Models.PMS.Appraisal
{
    /// <summary>
    /// دوراتم وصت عليها شخصيا
    /// </summary>
    public class EvaluationItemCourseDto
    {
        public int? EvaluationItemCourseCode { get; set; }
        public int EmployeeEvaluationCategoryCode { get; set; }
        public int EvaluatedByEmpCode { get; set; }
        public int EmployeeCode { get; set; }
        public int CourseCode { get; set; }
    }
}
