/*
 * Maps a named curve with an EmployeeDepartmentCount and audit columns. The appraisal levels it
 * uses are listed through Curvedlevel join rows, and the annual incentive and increase rows record
 * a CurveCode.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.PMS.Entities.Appraisal;

[Table("PS_APPRI_Curve")]
public class Curve
{
    #region properties
    [Key]
    public int CurveCode { get; set; }
    public string? Arabic_Name { get; set; }
    public string? Name { get; set; }
    public int EmployeeDepartmentCount { get; set; }
    public int CreatedBy { get; set; }
    public DateTime CreationDate { get; set; }
    public int? ModifiedBy { get; set; }
    public DateTime? ModificationDate { get; set; }
    #endregion

    #region Relations
    public virtual ICollection<Curvedlevel>? Curvedlevels { get; set; }
    #endregion
}
