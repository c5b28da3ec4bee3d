/*
 * Objective input holding its names, descriptions, measure tool code, department codes as strings
 * and optional audit data.
 */
using SharedKernel.Global.Dto;

namespace Models.PMS.PerformanceSystem;

public class ObjectiveDto
{
    /// <summary>
    /// Nullable, so an objective can be sent without a code.
    /// </summary>
    public int? ObjectiveCode { get; set; }
    /// <summary>
    /// نوع القياس
    /// </summary>
    public int MeasureToolCode { get; set; }

    public string Name { get; set; }
    public string Arabic_Name { get; set; }
    public string DescriptionAr { get; set; }
    public string DescriptionEn { get; set; }
    public virtual List<string> ListDepartments { get; set; }
    /// <summary>
    /// Nullable, so the audit details may be left out.
    /// </summary>
    public CreateModifyDto? Audit { get; set; }
}
