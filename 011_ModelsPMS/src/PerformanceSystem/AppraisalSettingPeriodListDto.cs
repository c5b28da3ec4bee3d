namespace Models.PMS.PerformanceSystem;

/// <summary>
/// Partial DTO containing only fields needed for List Query.
/// </summary>
public record AppraisalSettingPeriodListDto
{
    public int AppraisalSettingPeriodCode { get; set; }
    public int AppraisalSettingCode { get; set; }
    /// <summary>
    /// Name is nullable here, unlike in the edit, grid and GetById shapes.
    /// </summary>
    public string? Name { get; set; }
    public string? Arabic_Name { get; set; }
}
