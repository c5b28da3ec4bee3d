/*
 * Link row tying an Objective to a department by string DepartmentCode, mapped to table
 * ObjectiveDepartment without the PS_PLFM_ prefix.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.PMS.Entities.PerformanceSystem;

[Table("ObjectiveDepartment")]
public class ObjectiveDepartment
{
    #region properties
    [Key]
    public int ObjectiveDepartmentCode { get; set; }
    public int ObjectiveCode { get; set; }
    public string? DepartmentCode { get; set; }
    #endregion
    #region Relations
    public virtual Objective Objective { get; set; }
    #endregion
}
