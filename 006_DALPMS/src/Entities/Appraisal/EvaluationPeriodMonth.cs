/*
 * One calendar month, stored as separate Month and Year integers, that belongs to an
 * EvaluationPeriod through EvaluationPeriodCode.
 */
namespace DAL.PMS.Entities.Appraisal
{
    public class EvaluationPeriodMonth
    {
        public int EvaluationPeriodMonthCode { get; set; }
        public int EvaluationPeriodCode { get; set; }
        public int Month { get; set; }
        public int Year { get; set; }

        /*Navigator*/
        public virtual EvaluationPeriod EvaluationPeriod { get; set; }
        
    }
}
