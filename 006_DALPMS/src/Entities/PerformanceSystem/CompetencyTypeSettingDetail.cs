/*
 * Detail row of a CompetencyTypeSetting for one evaluation type, holding whether it affects the
 * evaluation and an optional degree text. Audit data is kept in CreateModify through IAudit. The
 * row key has no [Key] attribute, and the EvaluationType navigation is typed AppEvaluationType.
 */
using SharedKernel.Global.Entities;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace DAL.PMS.Entities.PerformanceSystem;

[Table("PS_PLFM_CompetencyTypeSettingDetail")]
public class CompetencyTypeSettingDetail:IAudit
{
    #region properties
    public int CompetencyTypeSettingDetailCode { get; set; }
    public int CompetencyTypeSettingCode { get; set; }
    public int EvaluationTypeCode { get; set; }
    public bool EffectInEvaluation { get; set; }
    public string? DegreeMandatoryComment { get; set; }
    #endregion
    #region Audit
    public virtual CreateModify Audit { get; set; }
    #endregion
    #region Relations
    public virtual CompetencyTypeSetting CompetencyTypeSetting { get; set; }
    public virtual AppEvaluationType EvaluationType { get; set; }
    /// <summary>
    /// A single reference, not a collection, despite the plural name.
    /// </summary>
    public virtual CompetencyManagerEvaluation CompetencyManagerEvaluations { get; set; }
    #endregion
} 
