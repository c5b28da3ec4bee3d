namespace Models.PMS.PerformanceSystem
{
    /// <summary>
    /// Data transfer object representing an Appraisal Setting record.
    /// </summary>
    /// <remarks>
    /// This DTO is used to transfer Appraisal Setting data between layers of the application,
    /// without exposing domain entities directly.
    /// </remarks>
    public record AppraisalSettingByIdDto
    {
        public int AppraisalSettingCode { get; set; }
        public int EvaluationCode { get; set; }
        public int PYear { get; set; }
        public bool UsedInGoal { get; set; }
        /// <summary>
        /// Nullable, so readers must handle a missing detail list as well as an empty one.
        /// </summary>
        public virtual List<AppraisalSettingDetailDto>? AppraisalSettingDetails { get; set; }
    }
}
