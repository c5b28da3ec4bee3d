/*
 * One minute band under an AttendancePointSetup, running from MinuteFrom to MinuteTo, with a
 * TypeCode and the Points it carries. The class sets no rule on band order, on overlap, or on
 * whether the ends are inclusive.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.PMS.Entities.Appraisal;

[Table("PS_APPRI_AttendancePointShortAndLate")]
public class AttendancePointShortAndLate
{
    #region properties
    [Key]
    public int AttendancePointShortAndLateCode { get; set; }
    public int AttendancePointSetupCode { get; set; }
    public int MinuteFrom { get; set; }
    public int MinuteTo { get; set; }
    public int TypeCode { get; set; }
    public double Points { get; set; }
    #endregion

    #region Relationship
    public virtual AttendancePointSetup AttendancePointSetup { get; set; }
    #endregion
}
