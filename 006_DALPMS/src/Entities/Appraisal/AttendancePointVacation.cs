/*
 * One rule row under an AttendancePointSetup that assigns Points and an Exemption value to a
 * vacation type. This row names its type column VacationTypeId, while its sibling rows use Code.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.PMS.Entities.Appraisal;

[Table("PS_APPRI_AttendancePointVacation")]
public class AttendancePointVacation
{
    #region properties
    [Key]
    public int AttendancePointVacationCode { get; set; }
    public int AttendancePointSetupCode { get; set; }
    public int VacationTypeId { get; set; }
    public double Points { get; set; }
    public int Exemption { get; set; }
    #endregion
    #region Relationship
    public virtual AttendancePointSetup AttendancePointSetup { get; set; }
    #endregion
}
