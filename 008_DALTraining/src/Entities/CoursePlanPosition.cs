/*
 * Link row tying a course plan to a position; PositionCode is a string key, not an integer.
 */
using SharedKernel.Global.Entities;

namespace DAL.Training.Entities;

public class CoursePlanPosition
{
    public int CoursePlanPositionCode { get; set; }
    public int CoursePlanCode { get; set; }
    public string PositionCode { get; set; }

    public virtual CoursePlan CoursePlan { get; set; }
    public virtual Position Position { get; set; }
}
