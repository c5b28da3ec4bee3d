using SharedKernel.Global.Dto;

namespace Models.PMS.PerformanceSystem;

/// <summary>
/// Partial DTO containing only fields needed for Edit Operation.
/// </summary>
public class AppraisalSettingPeriodEditDto
{
    public int AppraisalSettingPeriodCode { get; set; }
    public int AppraisalSettingCode { get; set; }
    public string Name { get; set; }
    /// <summary>
    /// Arabic name is optional; Name is not.
    /// </summary>
    public string? Arabic_Name { get; set; }
    /// <summary>
    /// A byte, so priority only holds 0 to 255.
    /// </summary>
    public byte Priority { get; set; }
    public virtual CreateModifyDto Audit { get; set; }
    public virtual List<AppraisalSettingPeriodDetailDto> AppraisalSettingPeriodDetails { get; set; }
}
