namespace Models.PMS.PerformanceSystem;

/// <summary>
/// Partial DTO containing only fields needed for Grid Query.
/// </summary>
public record AppraisalSettingPeriodGridDto
{
    public int AppraisalSettingPeriodCode { get; set; }
    public string Name { get; set; }
    /// <summary>
    /// Dates are nullable, so a period may show no start or end date.
    /// </summary>
    public DateTime? StartDate { get; set; }
    public DateTime? EndDate { get; set; }
    public int SubEvaluationsCount { get; set; }
    public byte Priority { get; set; }
}
