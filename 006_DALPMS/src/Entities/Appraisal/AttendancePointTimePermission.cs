/*
 * One rule row under an AttendancePointSetup that assigns Points and an Exemption value to a
 * TimePermissionCode. It has the same layout as the penalty and vacation point rows.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.PMS.Entities.Appraisal;

[Table("PS_APPRI_AttendancePointTimePermission")]
public class AttendancePointTimePermission
{
    #region properties
    [Key]
    public int AttendancePointTimePermissionCode { get; set; }
    public int AttendancePointSetupCode { get; set; }
    public int TimePermissionCode { get; set; }
    public double Points { get; set; }
    public int Exemption { get; set; }
    #endregion

    #region Relationship
    public virtual AttendancePointSetup AttendancePointSetup { get; set; }
    #endregion
}
