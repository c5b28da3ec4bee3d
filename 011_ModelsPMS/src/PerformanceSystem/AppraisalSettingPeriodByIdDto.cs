using SharedKernel.Global.Dto;

namespace Models.PMS.PerformanceSystem;

/// <summary>
/// Partial DTO containing only fields needed for GetById Query.
/// </summary>
public record AppraisalSettingPeriodByIdDto
{
    public int AppraisalSettingPeriodCode { get; set; }
    public int AppraisalSettingCode { get; set; }
    public string Name { get; set; }
    public string? Arabic_Name { get; set; }
    public byte Priority { get; set; }
    /// <summary>
    /// Details use the GetById detail shape, not the edit one, and this shape carries no Audit
    /// data.
    /// </summary>
    public virtual List<AppraisalSettingPeriodDetailGetByIdDto> AppraisalSettingPeriodDetails { get; set; }
}
