/*
 * Flat record pairing an employee with the employee who evaluated them, the category and its type,
 * and the evaluation and evaluation category codes.
 */
namespace Models.PMS.Appraisal
{
    public class IncentiveEmployeeEvaluation
    {
        public int EmployeeCode { get; set; }
        public int EvaluatedByEmpCode { get; set; }
        public int AppraisalCategoryCode { get; set; }
        public int CategoryTypeCode { get; set; }
        public int EmployeeEvaluationCategoryCode { get; set; }
        public int EmployeeEvaluationCode { get; set; }
    }
}
