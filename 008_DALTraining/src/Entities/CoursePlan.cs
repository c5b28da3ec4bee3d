/*
 * Scheduled run of a course that sets its language, date range, fees, location, trainers,
 * capacity, grading and publishing options, and an integer Status. It links to the sessions,
 * registrations, employee degrees, media and outline recorded for it. It also links to the
 * sections, positions, levels and employees it targets. The course, language and trainers are
 * reached through the CourseCode, LanguageCode, InternalTrainerCode and ExternalTrainerCode keys.
 */
using SharedKernel.Global.Entities;

namespace DAL.Training.Entities;

public class CoursePlan : IAudit
{
    public int CoursePlanCode { get; set; }
    public int CourseCode { get; set; }
    public int LanguageCode { get; set; }
    public string? CoursePlanRequirments { get; set; }
    public string? CoursePlanContents { get; set; }
    public int CoursePlanNumber { get; set; }
    public double? Fees { get; set; }
    public string? Location { get; set; }
    public string? LocationAddress { get; set; }
    public string? LocationMapLink { get; set; }
    public DateTime FromDate { get; set; }
    public DateTime ToDate { get; set; }
    public int DaysCount { get; set; }
    public int MinimumAttendanceDaysCount { get; set; }
    /// <summary>
    /// Both trainer keys are nullable. InternalTrainer resolves to an Employee, and ExternalTrainer
    /// resolves to a Trainer record.
    /// </summary>
    public int? InternalTrainerCode { get; set; }
    public int? ExternalTrainerCode { get; set; }
    public int Capacity { get; set; }
    public int CapacityWaitingList { get; set; }
    public bool IsEvaluatedAfterFinish { get; set; }
    /// <summary>
    /// The degree limits below are nullable, so a plan can leave them unset whatever IsHasDegrees
    /// holds.
    /// </summary>
    public bool IsHasDegrees { get; set; }
    public double? MaxDegree { get; set; }
    public double? SuccessDegree { get; set; }
    public int? PublishBeforeStartDaysCount { get; set; }
    public int? RegisterBeforeStartDaysCount { get; set; }
    public int Status { get; set; }
    public bool IsForAllCompany { get; set; }
    public bool IsDependOnEmployee { get; set; }
    /// <summary>
    /// Held as a single string rather than a collection; this entity does not define its format.
    /// </summary>
    public string? SemesterTypes { get; set; }
    public bool? IsRequiredPositionCourse { get; set; }

    public virtual CreateModify Audit { get; set; }
    public virtual ICollection<CoursePlanOutLine>? CoursePlanOutLines { get; set; }
    public virtual ICollection<CoursePlanMedia>? CoursePlanMedias { get; set; }
    public virtual ICollection<CoursePlanSession>? CoursePlanSessions { get; set; }
    public virtual ICollection<CoursePlanEmployeeDegree>? CoursePlanEmployeeDegrees { get; set; }

    public virtual ICollection<CoursePlanRegistration>? CoursePlanRegistrations { get; set; }

    public virtual ICollection<CoursePlanSection>? CoursePlanSections { get; set; }
    public virtual ICollection<CoursePlanPosition>? CoursePlanPositions { get; set; }
    public virtual ICollection<CoursePlanLevel>? CoursePlanLevels { get; set; }
    public virtual ICollection<CoursePlanEmployee>? CoursePlanEmployees { get; set; }
    public virtual Course? Course { get; set; }
    public virtual Trainer? ExternalTrainer { get; set; }
    public virtual Language? Language { get; set; }
    public virtual Employee? InternalTrainer { get; set; }
}
