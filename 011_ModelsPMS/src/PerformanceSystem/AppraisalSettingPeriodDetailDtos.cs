/*
 * Two period-detail shapes over the shared date ranges: one for saving, and one for reading by
 * code with its sub-evaluation name.
 */
namespace Models.PMS.PerformanceSystem
{
    public class AppraisalSettingPeriodDetailDto : AppraisalSettingPeriodDetailBaseDto
    {
        /// <summary>
        /// Nullable here, unlike in the read shape, so a request may leave both codes out.
        /// </summary>
        public int? AppraisalSettingPeriodDetailCode { get; set; }
        public int? AppraisalSettingPeriodCode { get; set; }
        public int AppraisalSettingDetailCode { get; set; }
    }

    public class AppraisalSettingPeriodDetailGetByIdDto : AppraisalSettingPeriodDetailBaseDto
    {
        public int AppraisalSettingPeriodDetailCode { get; set; }
        public int AppraisalSettingPeriodCode { get; set; }
        public int AppraisalSettingDetailCode { get; set; }
        public string SubEvaluationName { get; set; }
    }
}
