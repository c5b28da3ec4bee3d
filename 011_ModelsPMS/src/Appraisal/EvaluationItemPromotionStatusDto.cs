/*
 * Records a promotion status code for an employee's evaluation category, together with the
 * evaluator and the employee; it is a plain data holder.
 */
namespace Models.PMS.Appraisal
{
    /// <summary>
    /// حالة الترقية
    /// </summary>
    public class EvaluationItemPromotionStatusDto
    {
        public int? EvaluationItemPromotionStatusCode { get; set; }
        public int EmployeeEvaluationCategoryCode { get; set; }
        public int EvaluatedByEmpCode { get; set; }
        public int EmployeeCode { get; set; }
        public int PromotionStatusCode { get; set; }

    }
}
