/*
 * One month and year entry belonging to an evaluation period; it is a plain data holder.
 */
namespace Models.PMS.Appraisal
{
    /// <summary>
    /// أشهر مدة التقييم
    /// </summary>
    public class EvaluationPeriodMonthDto
    {
        public int? EvaluationPeriodMonthCode { get; set; }
        public int EvaluationPeriodCode { get; set; }
        public int Month { get; set; }
        public int Year { get; set; }
    }

}
