/*
 * One rule row under an AttendancePointSetup that gives Points and an Exemption value for a
 * missing-fingerprint code. It has the same shape as the penalty, time-permission and vacation
 * point rows, each tied to the setup by AttendancePointSetupCode.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.PMS.Entities.Appraisal;

[Table("PS_APPRI_AttendancePointMissingFingerprint")]
public class AttendancePointMissingFingerprint
{
    #region properties
    [Key]
    public int AttendancePointMissingFingerprintCode { get; set; }
    public int AttendancePointSetupCode { get; set; }
    public int MissingFingerprintCode { get; set; }
    public double Points { get; set; }
    public int Exemption { get; set; }
    #endregion

    #region Relationship
    public virtual AttendancePointSetup AttendancePointSetup { get; set; }
    #endregion
}
