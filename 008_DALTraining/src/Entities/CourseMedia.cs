/*
 * Media item attached to a course, with title, file name, link and description inherited from
 * MediaObject. It can be copied into a plan-level media record.
 */
using DAL.Training.Entities.ValueObjects;
using SharedKernel.Global.Entities;

namespace DAL.Training.Entities;

public class CourseMedia : MediaObject, IAudit
{
    public int CourseMediaCode { get; set; }
    public int CourseCode { get; set; }

    public virtual Course Course { get; set; }
    public virtual CreateModify Audit { get; set; }
    public virtual ICollection<CoursePlanMedia>? CoursePlanMedias { get; set; }

    /// <summary>
    /// Builds a new CoursePlanMedia for the given plan from this item's media fields and keeps
    /// CourseMediaCode as a back-link. CoursePlanMediaCode is left at its default. The audit is
    /// produced by CreateModify.FillAuditProperty from the passed audit into a fresh CreateModify,
    /// using fillOption.
    /// </summary>
    public CoursePlanMedia ConvertToCoursePlanMedia(CreateModify audit, int coursePlanCode, CreateModify.FillOptions fillOption = CreateModify.FillOptions.AllProperties)
    {
        return new CoursePlanMedia
        {
            CourseMediaCode = CourseMediaCode,
            Description = Description,
            Link = Link,
            FileName = FileName,
            Title = Title,
            CoursePlanCode = coursePlanCode,
            Audit = CreateModify.FillAuditProperty(audit, new CreateModify(), fillOption)
        };
    }
}
