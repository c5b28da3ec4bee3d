/*
 * Maps one appraisal category row of table PS_APPRI_AppraisalCategory for Entity Framework Core.
 * The row holds the category's grade, its element-count and target-value limits, and its audit
 * columns. Many link and detail entities across the appraisal model point to it, and the virtual
 * collections below reach them. It refers to at most one CalculationMethod through
 * CalculationMethodCode.
 */
using DAL.PMS.Entities.PerformanceSystem;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.PMS.Entities.Appraisal;

[Table("PS_APPRI_AppraisalCategory")]
public class AppraisalCategory
{
    #region properties
    /// <summary>
    /// The [Key] attribute is needed because the name ends in Code rather than Id, so EF Core's key
    /// convention would not find it. Other entities' AppraisalCategoryCode columns match this name,
    /// and convention uses that match to pair them as foreign keys.
    /// </summary>
    [Key]
    public int AppraisalCategoryCode { get; set; }
    public string? Arabic_Name { get; set; }
    public string? Name { get; set; }
    public bool IsCalculated { get; set; }
    /// <summary>
    /// Nullable, so a category may exist with no calculation method. It matches CalculationMethod's
    /// short key by both name and type.
    /// </summary>
    public short? CalculationMethodCode { get; set; }
    public int AppraisalGrade { get; set; }
    public double MinPerformanceIndicatorElements { get; set; }
    public double MinCompetencyElements { get; set; }
    public byte CategoryNature { get; set; }
    public int CreatedBy { get; set; }
    public DateTime CreationDate { get; set; }
    public string? CreationDateHijri { get; set; }
    public int? ModifiedBy { get; set; }
    public DateTime? ModificationDate { get; set; }
    public string? ModificationDateHijri { get; set; }
    public bool ForManagers { get; set; }
    /// <summary>
    /// Both counts are nullable, and nothing in this class checks that the minimum is at or below
    /// the maximum.
    /// </summary>
    public int? MinElementsCount { get; set; }
    public int? MaxElementsCount { get; set; }
    public double? MaxTargetValueElement { get; set; }
    public double? MinTargetValueElement { get; set; }

    #endregion
    #region Relations
    public virtual CalculationMethod? CalculationMethod { get; set; }
    public virtual ICollection<AppraisalCategoryDepartment>? AppraisalCategoryDepartments { get; set; }
    public virtual ICollection<AppraisalCategoryType>? AppraisalCategoryTypes { get; set; }
    public virtual ICollection<AppraisalElementCategory>? AppraisalCategoryElements { get; set; }
    public virtual ICollection<DepartmentAppraisalElement>? DepartmentAppraisalElements { get; set; }
    public virtual ICollection<EvaluationTypeCategory>? EvaluationCategoryTypes { get; set; }
    public virtual ICollection<EvaluationTypeCategoryElement>? EvaluationTypeCategoryElements { get; set; }
    public virtual ICollection<DepartmentEvaluationCategory>? DepartmentEvaluationCategories { get; set; }
    public virtual ICollection<EmployeeEvaluationCategory>? EmployeeEvaluationCategories { get; set; }
    public virtual ICollection<EvaluationTypeElementCategoryDetail>? EvaluationTypeElementCategoryDetails { get; set; }
    public virtual ICollection<EvaluationTypeEmployeeElementDetail>? EvaluationTypeEmployeeElementDetails { get; set; }
    public virtual ICollection<EvaluationTypeEmployeeElementFinalDetail>? EvaluationTypeEmployeeElementFinalDetails { get; set; }
    #endregion
}
