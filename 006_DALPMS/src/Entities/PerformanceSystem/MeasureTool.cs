/*
 * Maps a measure tool of one MeasureToolType, chosen by MeasureTypeCode, with audit data through
 * IAudit. Company goals, objectives and KPI elements refer back to it, as do appraisal goal
 * setting, objective detail and objective KPI rows, each through its own MeasureToolCode.
 */
using SharedKernel.Global.Entities;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace DAL.PMS.Entities.PerformanceSystem;

[Table("PS_PLFM_MeasureTool")]
public class MeasureTool : IAudit
{
    #region properties
    [Key]
    public int MeasureToolCode { get; set; }
    public string? Name { get; set; }
    public string? Arabic_Name { get; set; }
    /// <summary>
    /// Named after MeasureToolType's key rather than the navigation, so convention links the two by
    /// that key name.
    /// </summary>
    public int MeasureTypeCode { get; set; }
    #endregion
    #region Audit
    public virtual CreateModify Audit { get; set; }
    #endregion
    #region Relations
    public virtual MeasureToolType? MeasureToolType { get; set; }
    public virtual ICollection<CompanyGoal>? CompanyGoals { get; set; }
    public virtual ICollection<Objective>? Objectives { get; set; }
    public virtual ICollection<KPIElement>? KPIElements { get; set; }
    public virtual ICollection<AppraisalGoalSettingDetail>? AppraisalGoalSettingDetails { get; set; }
    public virtual ICollection<AppraisalGoalObjectiveDetail>? AppraisalGoalObjectiveDetails{ get; set; }
    public virtual ICollection<AppraisalGoalObjectiveKPI> AppraisalGoalObjectiveKPIs { get; set; }
    #endregion
}
