/*
 * Holds display text values in paired English and AR variants. Year and period bounds are strings
 * rather than numbers or dates, and every field may be null.
 */
using SharedKernel.Global.Dto;

namespace Models.PMS.PerformanceSystem
{
    public  class CompetencySignatureFields
    {
        public string? EvaluationName { get; set; }
        public string? EvaluationNameAR { get; set; }
        public string? PYear { get; set; }
        public string? EmployeeName { get; set; }
        public string? EmployeeNameAR { get; set; }
        public string? PeriodName { get; set; }
        public string? PeriodNameAR { get; set; }
        /// <summary>
        /// PeriodFrom and PeriodTo are not dates, so they are never parsed or checked against each
        /// other here.
        /// </summary>
        public string? PeriodFrom { get; set; }
        public string? PeriodTo { get; set; }
        public string? SubEvaluationName { get; set; }
        public string? SubEvaluationNameAR { get; set; }
    }
}
