/*
 * Maps an objective measured by one MeasureTool, with names, descriptions, an IsGeneral flag and
 * audit data through IAudit. ObjectiveDepartment rows tie it to departments, and
 * AppraisalGoalObjectiveDetails hold its uses. The class sets no rule between IsGeneral and having
 * department rows.
 */
using SharedKernel.Global.Entities;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace DAL.PMS.Entities.PerformanceSystem;

[Table("PS_PLFM_Objective")]
public class Objective:IAudit
{
    #region properties
    [Key]
    public int ObjectiveCode { get; set; }
    public int MeasureToolCode { get; set; }
    public string? Name { get; set; }
    public string? Arabic_Name { get; set; }
    public string? DescriptionAr { get; set; }
    public string? DescriptionEn { get; set; }
    public bool IsGeneral { get; set; }
    #endregion
    #region Audit
    public virtual CreateModify Audit { get; set; }
    #endregion
    #region Relations
    public virtual MeasureTool MeasureTool { get; set; }
    public virtual ICollection<AppraisalGoalObjectiveDetail> AppraisalGoalObjectiveDetails { get; set; }
    public virtual ICollection<ObjectiveDepartment> ObjectiveDepartments { get; set; }
    #endregion
}
