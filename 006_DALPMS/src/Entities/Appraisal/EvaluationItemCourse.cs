namespace DAL.PMS.Entities.Appraisal
{
    /// <summary>
    /// Links a CourseCode to an employee, the evaluator and an EmployeeEvaluationCategory, using
    /// plain codes and no navigation properties.
    /// </summary>
    public class EvaluationItemCourse
    {
        public int EvaluationItemCourseCode { get; set; }
        public int EmployeeEvaluationCategoryCode { get; set; }
        public int EvaluatedByEmpCode { get; set; }
        public int EmployeeCode { get; set; }
        public int CourseCode { get; set; }
    }
}
