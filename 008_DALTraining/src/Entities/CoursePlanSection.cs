/*
 * Link row tying a course plan to a section by a nullable string SectionCode, with an
 * IsForAllPositions flag.
 */
using SharedKernel.Global.Entities;

namespace DAL.Training.Entities;

public class CoursePlanSection 
{
    public int CoursePlanSectionCode { get; set; }
    public int CoursePlanCode { get; set; }
    public string? SectionCode { get; set; }

    public bool IsForAllPositions { get; set; }

    public virtual CoursePlan CoursePlan { get; set; }
    public virtual Section Section { get; set; }
}
