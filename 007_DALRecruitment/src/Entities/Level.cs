/*
 * Entity for a level keyed by a byte code, carrying names, optional flags and codes, a Closed flag
 * and a central code, and linked to email templates through EmailTemplateLevel rows.
 */
namespace DAL.Recruitment.Entities;

public class Level
{
    public byte LevelCode { get; set; }

    public string Name { get; set; }

    public string Arabic_Name { get; set; }

    public string Acc { get; set; }

    /// <summary>
    /// Most members from here on are nullable, so an unset value is stored as null rather than as
    /// false or zero.
    /// </summary>
    public byte? FollowGm { get; set; }

    public byte? NoSick { get; set; }

    public bool? Manager { get; set; }

    public bool? HideinAttendant { get; set; }

    public bool? NotApplicableToHolidayAllowanceInLevel { get; set; }

    public bool? OutofattendanceMachine { get; set; }

    public bool? NotApplicableToCalculateExtraHours { get; set; }

    public string JvClass { get; set; }

    public bool? OutOfJvHours { get; set; }

    public bool? LevelNotApplicableToTransportationAllowance { get; set; }

    public bool? Closed { get; set; }

    public DateTime? MDT { get; set; }

    public int? CentralCode { get; set; }

    public virtual ICollection<EmailTemplateLevel> EmailTemplateLevels { get; set; }
}
