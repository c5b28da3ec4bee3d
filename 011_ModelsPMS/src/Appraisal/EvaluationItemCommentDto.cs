/*
 * A training-related comment on an employee evaluation category. It records the evaluator and the
 * employee, their name, the comment and a training note, and a flag for showing it to the
 * employee.
 */
namespace Models.PMS.Appraisal
{
    /// <summary>
    /// كومنت لاستفادة المدرب من التقييم
    /// </summary>
    public class EvaluationItemCommentDto
    {
        public int? EvaluationItemCommentCode { get; set; }
        public int EmployeeEvaluationCategoryCode { get; set; }
        public int EvaluatedByEmpCode { get; set; }
        public int EmployeeCode { get; set; }
        public string Comment { get; set; }
        public string TrainingNote { get; set; }
        public string EmployeeName { get; set; }

        /// <summary>
        /// Defaults to false, so the comment stays hidden until this is set.
        /// </summary>
        public bool IsShowForEmployee { get; set; }
    }
}
