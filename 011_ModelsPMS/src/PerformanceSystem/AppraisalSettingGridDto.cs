namespace Models.PMS.PerformanceSystem
{
    /// <summary>
    /// Data transfer object representing an Appraisal Setting record grid.
    /// </summary>
    /// <remarks>
    /// This DTO is used to transfer Appraisal Setting data between layers of the application,
    /// without exposing domain entities directly.
    /// </remarks>
    public record AppraisalSettingGridDto
    {
        public int AppraisalSettingCode { get; set; }
        public string? EvaluationName { get; set; }
        public int SubEvaluationTypesCount { get; set; }
        public int AppraisalSettingPeriodCount { get; set; }
        /// <summary>
        /// Only the add validator limits PYear to a range of years; this grid record carries any
        /// value.
        /// </summary>
        public int PYear { get; set; }
    }
}
