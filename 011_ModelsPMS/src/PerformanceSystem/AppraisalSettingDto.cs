/*
 * Defines the header-level shapes of an appraisal setting. Add and edit payloads carry the
 * evaluation, year, audit data and a list of detail rows. A view-edit shape carries the code,
 * audit data and view-edit detail rows, and a detail record shows the evaluation name with the
 * year and detail rows.
 */
using SharedKernel.Global.Dto;

namespace Models.PMS.PerformanceSystem;

public class AppraisalSettingAddDto
{
    public int EvaluationCode { get; set; }

    public int PYear { get; set; }
  
    public virtual CreateModifyDto? Audit { get; set; }
    public virtual List<AppraisalSettingDetailAddEditDto>? AppraisalSettingDetails { get; set; }
}
/// <summary>
/// Matches the add payload except that it also carries the AppraisalSettingCode of the setting
/// being edited.
/// </summary>
public class AppraisalSettingEditDto
{
    public int AppraisalSettingCode { get; set; }
    public int EvaluationCode { get; set; }
    public int PYear { get; set; }
  
    public virtual CreateModifyDto? Audit { get; set; }
    public virtual List<AppraisalSettingDetailAddEditDto>? AppraisalSettingDetails { get; set; }
}
public class AppraisalSettingViewEditDto
{
    public int AppraisalSettingCode { get; set; }
   
    public virtual CreateModifyDto? Audit { get; set; }
    public virtual List<AppraisalSettingDetailViewEditDto>? AppraisalSettingDetails { get; set; }
}
/// <summary>
/// Being a record, it compares by value, but its detail list is compared as a reference, not
/// element by element.
/// </summary>
public record AppraisalSettingForDetailDto
{
    public int AppraisalSettingCode { get; set; }

    public string EvaluationName { get; set; }

    public int PYear { get; set; }
    public virtual List<AppraisalSettingDetailForDetailDto>? AppraisalSettingDetails { get; set; }
}
