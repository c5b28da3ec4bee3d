/*
 * A flat record for one grid row of goal settings, carrying a name, a count, a year and three
 * boolean flags; it has no behaviour of its own.
 */
namespace Models.PMS.PerformanceSystem
{
    public record AppraisalGoalSettingGridDto
    {
        public int AppraisalGoalSettingCode { get; set; }
        public int AppraisalSettingCode { get; set; }

        public string? EvaluationName { get; set; }
        public int AppraisalGoalSettingCount { get; set; }

        public int PYear { get; set; }

        public bool IsSent { get; set; }

        public bool IsSendMail { get; set; }
        public bool CanSentMail { get; set; }
    }
}
