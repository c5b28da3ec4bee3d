/*
 * Media item attached to a course plan. Its nullable CourseMediaCode is filled by
 * CourseMedia.ConvertToCoursePlanMedia when the item is copied from course media.
 */
using DAL.Training.Entities.ValueObjects;
using SharedKernel.Global.Entities;

namespace DAL.Training.Entities;

public class CoursePlanMedia : MediaObject, IAudit
{
    public int CoursePlanMediaCode { get; set; }
    public int? CourseMediaCode { get; set; }
    public int CoursePlanCode { get; set; }

    public virtual CoursePlan CoursePlan { get; set; }
    public virtual CourseMedia CourseMedia { get; set; }
    public virtual CreateModify Audit { get; set; }
}
