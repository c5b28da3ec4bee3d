/*
 * Links a department code to an AppraisalCategory and stores a department-level AppraisalGrade
 * beside the category's own. Its Code-named key has no [Key] attribute, so EF Core conventions
 * alone won't pick it.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.PMS.Entities.Appraisal;

[Table("PS_APPRI_AppraisalCategoryDepartment")]
public class AppraisalCategoryDepartment
{
    #region properties
    public int AppraisalCategoryDepartmentCode { get; set; }
    public string? DepartmentCode { get; set; }
    public int AppraisalCategoryCode { get; set; }
    public int AppraisalGrade { get; set; }
    #endregion

    #region Relationship
    public virtual AppraisalCategory AppraisalCategory { get; set; }
    #endregion
}
