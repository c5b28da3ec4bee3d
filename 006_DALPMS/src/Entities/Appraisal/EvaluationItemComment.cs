/*
 * Stores an evaluator's comment and training note about an employee under one
 * EmployeeEvaluationCategory, together with a visibility flag. It has no navigation properties.
 */
namespace DAL.PMS.Entities.Appraisal
{
    public class EvaluationItemComment
    {
        public int EvaluationItemCommentCode { get; set; }
        public int EmployeeEvaluationCategoryCode { get; set; }
        public int EvaluatedByEmpCode { get; set; }
        public int EmployeeCode { get; set; }
        public string Comment { get; set; }
        public string TrainingNote { get; set; }
        public bool IsShowForEmployee { get; set; }
    }
}
