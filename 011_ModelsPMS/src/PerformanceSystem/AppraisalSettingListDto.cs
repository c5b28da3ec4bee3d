namespace Models.PMS.PerformanceSystem
{
    /// <summary>
    /// Data transfer object representing an Appraisal Setting record.
    /// </summary>
    /// <remarks>
    /// This DTO is used to transfer Appraisal Setting data between layers of the application,
    /// without exposing domain entities directly.
    /// </remarks>
    public record AppraisalSettingListDto
    {
        public int AppraisalSettingCode { get; set; }
        /// <summary>
        /// May be null; code showing list entries must allow for a missing name.
        /// </summary>
        public string? EvaluationName { get; set; }
    }
}
