/*
 * Maps an evaluation setup for a department, optionally narrowed by section and position codes,
 * for one evaluation type and period. Its category rows are in DepartmentEvaluationCategories.
 * EvaluationTypeCode pairs with the EvaluationType navigation, and audit data uses separate
 * created and modified columns.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.PMS.Entities.Appraisal;

[Table("PS_APPRI_DepartmentEvaluation")]
public class DepartmentEvaluation
{
    #region properties
    [Key]
    public int DepartmentEvaluationCode { get; set; }
    public string? DepartmentCode { get; set; }
    public int EvaluationTypeCode { get; set; }
    public int CreatedBy { get; set; }
    public DateTime CreationDate { get; set; }
    public string? CreationDateHijri { get; set; }
    public int? ModifiedBy { get; set; }
    public DateTime? ModificationDate { get; set; }
    public string? ModificationDateHijri { get; set; }
    public int EvaluationPeriodCode { get; set; }
    public string? SectionCode { get; set; }
    public string? PositionCode { get; set; }
    #endregion
    #region Relations
    public virtual EvaluationType? EvaluationType { get; set; }
    public virtual ICollection<DepartmentEvaluationCategory>? DepartmentEvaluationCategories { get; set; }
    #endregion
}
