/*
 * Competency create and edit payload checked by CompetencyValidator, with names, descriptions,
 * type codes and audit data.
 */
using SharedKernel.Global.Dto;

namespace Models.PMS.PerformanceSystem;

public class CompetencyDto
{
    /// <summary>
    /// When set, the validator requires it above zero.
    /// </summary>
    public int? CompetencyCode { get; set; }
    public string Name { get; set; }
    public string Arabic_Name { get; set; }
    public string DescriptionAr { get; set; }
    public string DescriptionEn { get; set; }
    
    public List<int> CompetencyTypes { get; set; }

    public CreateModifyDto Audit { get; set; }
}
