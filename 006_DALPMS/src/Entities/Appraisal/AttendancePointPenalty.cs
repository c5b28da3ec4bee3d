/*
 * One rule row under an AttendancePointSetup that assigns Points and an Exemption value to a
 * PenaltyCode. The setup is reached through AttendancePointSetupCode, which matches the setup's
 * key name.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.PMS.Entities.Appraisal;

[Table("PS_APPRI_AttendancePointPenalty")]
public class AttendancePointPenalty
{
    #region properties
    [Key]
    public int AttendancePointPenaltyCode { get; set; }
    public int AttendancePointSetupCode { get; set; }
    public int PenaltyCode { get; set; }
    public double Points { get; set; }
    public int Exemption { get; set; }
    #endregion

    #region Relationship
    public virtual AttendancePointSetup AttendancePointSetup { get; set; }
    #endregion
}
