/*
 * Maps a named attendance point setup with six percentage fields, one for each rule kind, plus
 * audit columns. The rule rows for vacations, penalties, time permissions, missing fingerprints
 * and short-or-late minutes each hang off it by AttendancePointSetupCode. EvaluationTypeCategory
 * rows reference it as well.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.PMS.Entities.Appraisal;

[Table("PS_APPRI_AttendancePointSetup")]
public class AttendancePointSetup
{
    #region properties
    [Key]
    public int AttendancePointSetupCode { get; set; }
    public string? Arabic_Name { get; set; }
    public string? Name { get; set; }
    /// <summary>
    /// A plain flag; nothing in this class stops several setups from being active at once.
    /// </summary>
    public bool IsActive { get; set; }
    public double PointVacationPercentage { get; set; }
    public double PointPenaltyPercentage { get; set; }
    public double PointTimePermissionPercentage { get; set; }
    public double PointShortPercentage { get; set; }
    public double PointLatePercentage { get; set; }
    public double PointMissingFingerprintPercentage { get; set; }
    public int CreatedBy { get; set; }
    public DateTime CreationDate { get; set; }
    public string? CreationDateHijri { get; set; }
    public int? ModifiedBy { get; set; }
    public DateTime? ModificationDate { get; set; }
    public string? ModificationDateHijri { get; set; }

    #endregion

    #region Relationship
    public virtual ICollection<AttendancePointVacation>? AttendancePointVacations { get; set; }
    public virtual ICollection<AttendancePointPenalty>? AttendancePointPenalties { get; set; }
    public virtual ICollection<AttendancePointTimePermission>? AttendancePointTimePermissions { get; set; }
    public virtual ICollection<AttendancePointMissingFingerprint>? AttendancePointMissingFingerprints { get; set; }
    /// <summary>
    /// The collection name is singular, but it holds every AttendancePointShortAndLate row of the
    /// setup.
    /// </summary>
    public virtual ICollection<AttendancePointShortAndLate>? AttendancePointShortAndLate { get; set; }
    public virtual ICollection<EvaluationTypeCategory>? EvaluationTypeCategories { get; set; }
    #endregion
}
