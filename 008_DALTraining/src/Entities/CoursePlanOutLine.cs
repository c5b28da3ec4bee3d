/*
 * Outline tree for a course plan, with the same shape as the course outline. Each node has a Guid
 * key, an optional ParentCode linking it to its parent, and a collection of child nodes.
 */
using SharedKernel.Global.Entities;

namespace DAL.Training.Entities;

public class CoursePlanOutLine : IAudit
{
    public Guid CoursePlanOutLineCode { get; set; }
    public string? Name { get; set; }
    public string? Arabic_Name { get; set; }
    public int CoursePlanCode { get; set; }
    public Guid? ParentCode { get; set; }

    public virtual CoursePlan CoursePlan { get; set; }
    public virtual CoursePlanOutLine ParentCoursePlanOutLine { get; set; }

    public virtual CreateModify Audit { get; set; }

    public virtual ICollection<CoursePlanOutLine> CoursePlanOutLines { get; set; }
}
