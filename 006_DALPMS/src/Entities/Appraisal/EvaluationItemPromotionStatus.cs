/*
 * Records the PromotionStatus an evaluator chose for an employee within an
 * EmployeeEvaluationCategory. It is the row behind the EvaluationItemPromotionStatus collections
 * on both of those classes.
 */
namespace DAL.PMS.Entities.Appraisal
{
    public class EvaluationItemPromotionStatus
    {
       public int EvaluationItemPromotionStatusCode { get; set; }       
       public int EmployeeEvaluationCategoryCode { get; set; }
       public int EvaluatedByEmpCode { get; set; }
       public int EmployeeCode { get; set; }
       public int PromotionStatusCode { get; set; }

        /*Navigator*/
       public virtual PromotionStatus PromotionStatus { get; set; }
       public virtual EmployeeEvaluationCategory EmployeeEvaluationCategory { get; set; }
    }
}
