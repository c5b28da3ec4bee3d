/*
 * Lists an employee allowed to evaluate under an EvaluationType for one AppraisalCategoryCode,
 * with a flag marking whether that employee is a supervisor.
 */
namespace DAL.PMS.Entities.Appraisal
{
    public class EvaluationTypeAllowedEvaluate
    {
        public int EvaluationTypeAllowedEvaluateCode { get; set; }
        public int EvaluationTypeCode { get; set; }
        public int EmployeeCode { get; set; }
        public int AppraisalCategoryCode { get; set; }
        public bool IsSupervisor { get; set; }
        /*Navigator*/
        public virtual EvaluationType EvaluationType { get; set; }
    }
}
