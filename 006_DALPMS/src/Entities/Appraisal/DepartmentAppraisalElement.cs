/*
 * Maps a department-level element setup for one AppraisalCategory, evaluation type and period,
 * scoped by department, section and position codes. Its elements and their target values are held
 * in DepartmentAppraisalElementDetail child rows.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.PMS.Entities.Appraisal;

[Table("PS_APPRI_DepartmentAppraisalElement")]
public class DepartmentAppraisalElement
{
    #region properties
    [Key]
    public int DepartmentAppraisalElementCode { get; set; }
    /// <summary>
    /// All three scope codes are nullable strings, and this class does not say which combinations
    /// are allowed.
    /// </summary>
    public string? DepartmentCode { get; set; }
    public string? SectionCode { get; set; }
    public string? PositionCode { get; set; }
    public int AppraisalCategoryCode { get; set; }
    public int CreatedBy { get; set; }
    public DateTime CreationDate { get; set; }
    public string? CreationDateHijri { get; set; }
    public int? ModifiedBy { get; set; }
    public DateTime? ModificationDate { get; set; }
    public string? ModificationDateHijri { get; set; }
    public int EvaluationTypeCode { get; set; }
    public int EvaluationPeriodCode { get; set; }
    #endregion

    #region Relations
    public virtual AppraisalCategory? AppraisalCategory { get; set; }
    public virtual ICollection<DepartmentAppraisalElementDetail>? DepartmentAppraisalElementDetails { get; set; }
    #endregion
}
