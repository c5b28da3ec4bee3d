/*
 * Carries integer codes with target, bound and weight values for a KPI entry, with no logic or
 * validation.
 */
namespace DAL.PMS.Model
{
    public class AppraisalEmployeeKPIModel
    {
        public int periodCode{ get; set; }
        public int SubEvaluationCode { get; set; }
        public int EmployeeCode { get; set; }
        public int AppraisalEmployeeKPICode { get; set; }     
        public int AppraisalEmployeeSubEvaluationCode { get; set; }
        public int AppraisalEmployeeperiodCode { get; set; }
        public float Target { get; set; }
        public float Maximum { get; set; }
        public float Minimum { get; set; }
        /// <summary>
        /// Nullable, so a missing weight stays distinct from zero, unlike the other float values.
        /// </summary>
        public float? Weight { get; set; }

    }
}
