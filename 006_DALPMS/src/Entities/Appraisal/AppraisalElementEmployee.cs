/*
 * Link row assigning an AppraisalElement to one employee by integer EmployeeCode. Only the element
 * side has a navigation property, so the employee is reached by code alone.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.PMS.Entities.Appraisal;

[Table("PS_APPRI_AppraisalElementEmployee")]
public class AppraisalElementEmployee
{
    #region properties
    [Key]
    public int AppraisalElementEmployeeCode { get; set; }
    public int AppraisalElementCode { get; set; }
    public int EmployeeCode { get; set; }
    #endregion
    #region Relationship
    public virtual AppraisalElement AppraisalElement { get; set; }
    #endregion

}
