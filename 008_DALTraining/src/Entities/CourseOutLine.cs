/*
 * Node in a course outline tree, keyed by a Guid. ParentCode and ParentCourseOutLine point up to
 * the parent, and CourseOutLines holds the children.
 */
using SharedKernel.Global.Entities;

namespace DAL.Training.Entities;

public class CourseOutLine : IAudit
{
    public Guid CourseOutLineCode { get; set; }
    public string? Name { get; set; }
    public string? Arabic_Name { get; set; }
    public int CourseCode { get; set; }
    /// <summary>
    /// Nullable, so a node can sit at the top of the outline with no parent.
    /// </summary>
    public Guid? ParentCode { get; set; }

    public virtual Course Course { get; set; }
    public virtual CourseOutLine ParentCourseOutLine { get; set; }

    public virtual CreateModify Audit { get; set; }

    public virtual ICollection<CourseOutLine> CourseOutLines { get; set; }
}
