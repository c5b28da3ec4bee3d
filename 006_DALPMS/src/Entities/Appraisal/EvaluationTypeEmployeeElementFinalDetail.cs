/*
 * The final values for one element and category pair in an employee's element record. It has two
 * comment fields, an approval flag, and optional target and actual values.
 */
namespace DAL.PMS.Entities.Appraisal
{
    public class EvaluationTypeEmployeeElementFinalDetail
    {
        public int FinalDetailCode { get; set; }
        public int EvaluationTypeEmployeeElementCode { get; set; }
        public int AppraisalElementCode { get; set; }
        public int AppraisalCategoryCode { get; set; }
        public string Comment { get; set; }
        /// <summary>
        /// ActualValue and NewActualValue are both nullable doubles stored side by side, while
        /// TargetValue is a nullable int.
        /// </summary>
        public double? ActualValue { get; set; }
        public double? NewActualValue { get; set; }
        public bool IsApproved { get; set; }
        public string EvaluateComment { get; set; }
        public int? TargetValue { get; set; }
        /*Navigator*/
        public virtual EvaluationTypeEmployeeElement EvaluationTypeEmployeeElement { get; set; }
        public virtual AppraisalElement AppraisalElement { get; set; }
        public virtual AppraisalCategory AppraisalCategory { get; set; }
    }
}
