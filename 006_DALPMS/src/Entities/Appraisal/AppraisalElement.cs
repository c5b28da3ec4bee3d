/*
 * Maps one appraisal element to table PS_APPRI_AppraisalElement, with names, descriptions, a
 * default TargetValue, flags and audit columns. Child link tables for sections, levels, positions
 * and employees narrow where it applies, and each keys back by AppraisalElementCode.
 * AppraisalElementCategory rows place it into categories, and DepartmentAppraisalElementDetail
 * rows place it into department setups.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.PMS.Entities.Appraisal;

[Table("PS_APPRI_AppraisalElement")]
public class AppraisalElement
{
    #region Properties
    [Key]
    public int AppraisalElementCode { get; set; }
    public string? Arabic_Name { get; set; }
    public string? Name { get; set; }
    public string? DescriptionAr { get; set; }
    public string? DescriptionEn { get; set; }
    public bool IsBasic { get; set; }
    public byte ElementTypeCode { get; set; }
    public int CreatedBy { get; set; }
    public DateTime CreationDate { get; set; }
    public string? CreationDateHijri { get; set; }
    public int? ModifiedBy { get; set; }
    public DateTime? ModificationDate { get; set; }
    public string? ModificationDateHijri { get; set; }
    /// <summary>
    /// Nullable element-wide target. DepartmentAppraisalElementDetail carries its own nullable
    /// TargetValue for each department setup.
    /// </summary>
    public int? TargetValue { get; set; }
    /// <summary>
    /// Nullable, so an element may belong to no AppraisalElementGroup. Its name and type match that
    /// group's key, which lets convention link them.
    /// </summary>
    public int? AppraisalElementGroupCode { get; set; }
    public bool DependOnEmployee { get; set; }
    public bool IsMandatoryValue { get; set; }
    /// <summary>
    /// No check here ties this flag to the rows in AppraisalElementLevels, each of which carries
    /// its own per-level descriptions.
    /// </summary>
    public bool ElementDescriptionByLevel { get; set; }
    public bool ForAllCompany { get; set; }
    public bool IsClosed { get; set; }

    #endregion
    #region relations
    public virtual ICollection<AppraisalElementCategory>? AppraisalElementCategories { get; set; }
    public virtual ICollection<AppraisalElementSection>? AppraisalElementSections { get; set; }
    public virtual ICollection<AppraisalElementLevel>? AppraisalElementLevels { get; set; }
    public virtual ICollection<AppraisalElementPosition>? AppraisalElementPositions { get; set; }
    public virtual ICollection<AppraisalElementEmployee>? AppraisalElementEmployees { get; set; }
    public virtual ICollection<DepartmentAppraisalElementDetail>? DepartmentAppraisalElementDetails { get; set; }
    public virtual ICollection<EmployeeEvaluationItem>? EmployeeEvaluationItems { get; set; }
    public virtual ICollection<EvaluationTypeCategoryElement>? EvaluationTypeCategoryElements { get; set; }
    public virtual AppraisalElementGroup AppraisalElementGroup { get; set; }
    public virtual ICollection<EvaluationTypeElementCategoryDetail>? EvaluationTypeElementCategoryDetails { get; set; }
    public virtual ICollection<EvaluationTypeEmployeeElementDetail>? EvaluationTypeEmployeeElementDetails { get; set; }
    public virtual ICollection<EvaluationTypeEmployeeElementFinalDetail>? EvaluationTypeEmployeeElementFinalDetails { get; set; }
    #endregion
}
