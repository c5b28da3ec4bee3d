/*
 * One element and category pair in an employee's element record, with an IsApproved flag and a
 * Comment.
 */
namespace DAL.PMS.Entities.Appraisal
{
    public class EvaluationTypeEmployeeElementDetail
    {
        public int EvaluationTypeEmployeeElementDetailCode { get; set; }
        public int EvaluationTypeEmployeeElementCode { get; set; }
        public int AppraisalElementCode { get; set; }
        public int AppraisalCategoryCode { get; set; }
        public bool IsApproved { get; set; }
        public string Comment { get; set; }
       
        /*Navigator*/
        public virtual EvaluationTypeEmployeeElement EvaluationTypeEmployeeElement { get; set; }
        public virtual AppraisalElement AppraisalElement { get; set; }
        public virtual AppraisalCategory AppraisalCategory { get; set; }
    }
}
