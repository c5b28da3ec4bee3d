/*
 * Shapes an item for editing, with a competency type name and an optional list of setting rows
 * that hold integer codes and a float weight.
 */
namespace Models.PMS.PerformanceSystem;

/// <summary>
/// for edit
/// </summary>
public record CompetencyTypeSettingByIdMasterDto
{
    public string? CompetencyTypeName { get; set; }

    public List<CompetencyTypeSettingByIdDto>? CompetencyTypeSettings { get; set; }
}


/// <summary>
/// for edit
/// </summary>
public record CompetencyTypeSettingByIdDto
{
    /// <summary>
    /// The three codes are separate integers. Nothing here checks that they match each other or
    /// that they are positive.
    /// </summary>
    public int CompetencyTypeSettingCode { get; set; }
    public int CompetencySettingCode { get; set; }
    public int CompetencyCode { get; set; }
    public float Weight { get; set; }
}
