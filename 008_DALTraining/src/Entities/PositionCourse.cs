/*
 * Link row tying a course to a position by the string PositionCode, reached through
 * PositionNavigation.
 */
using SharedKernel.Global.Entities;

namespace DAL.Training.Entities;

public class PositionCourse
{
    public int PositionCourseCode { get; set; }
    public string PositionCode { get; set; }
    public int CourseCode { get; set; }

    public virtual Position PositionNavigation { get; set; }
    public virtual Course Course { get; set; }
}
