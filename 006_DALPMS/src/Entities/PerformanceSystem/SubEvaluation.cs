/*
 * Maps a sub-evaluation with names and a ReportCode, with audit data through IAudit and
 * CreateModify. It is the principal for appraisal setting details, setting employees, setting
 * period details, employee sub-evaluations, survey answers and close-evaluation rows. Each of
 * these is kept in its own non-nullable collection.
 */
using SharedKernel.Global.Entities;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.PMS.Entities.PerformanceSystem;

[Table("PS_PLFM_SubEvaluation")]
public class SubEvaluation:IAudit
{
    #region Properties
    [Key]
    public int SubEvaluationCode { get; set; }
    public string? Name { get; set; }
    public string? Arabic_Name { get; set; }
    /// <summary>
    /// A plain int with no navigation, so this class declares no relationship to a report entity.
    /// </summary>
    public int ReportCode { get; set; }
    #endregion
    #region Audit
    public virtual CreateModify Audit { get; set; }
    #endregion
    #region Relations
    public virtual ICollection<AppraisalSettingDetail> AppraisalSettingDetails { get; set; }
    public virtual ICollection<AppraisalSettingEmployee> AppraisalSettingEmployees { get; set; }
    public virtual ICollection<AppraisalSettingPeriodDetail> AppraisalSettingPeriodDetails { get; set; }
    public virtual ICollection<AppraisalEmployeeSubEvaluation> AppraisalEmployeeSubEvaluations { get; set; }
    public virtual ICollection<EmployeeEvaluationSurveyAnswer> EmployeeEvaluationSurveyAnswers { get; set; }
    public virtual ICollection<CloseEvaluation> CloseEvaluations { get; set; }
    #endregion
}
