/*
 * Child row of a DepartmentAppraisalElement that names one AppraisalElement and an optional
 * TargetValue for that setup. Both navigations are nullable, though both foreign keys are
 * non-nullable ints.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.PMS.Entities.Appraisal;

[Table("PS_APPRI_DepartmentAppraisalElementDetail")]
public class DepartmentAppraisalElementDetail
{
    #region properties
    [Key]
    public int DepartmentAppraisalElementDetailCode { get; set; }
    public int DepartmentAppraisalElementCode { get; set; }
    public int AppraisalElementCode { get; set; }
    public int? TargetValue { get; set; }
    #endregion
    #region Relationship
    public virtual DepartmentAppraisalElement? DepartmentAppraisalElement { get; set; }
    public virtual AppraisalElement? AppraisalElement { get; set; }
    #endregion
}
