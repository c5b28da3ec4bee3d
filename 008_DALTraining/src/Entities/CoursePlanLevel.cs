/*
 * Link row tying a course plan to a level through a byte LevelCode, with optional DescriptionAr
 * and DescriptionEn text.
 */
using SharedKernel.Global.Entities;

namespace DAL.Training.Entities;

public class CoursePlanLevel 
{
    public int CoursePlanLevelCode { get; set; }
    public int CoursePlanCode { get; set; }
    public byte LevelCode { get; set; }

    public string? DescriptionAr { get; set; }

    public string? DescriptionEn { get; set; }

    public virtual CoursePlan CoursePlan { get; set; }
    public virtual Level Level { get; set; }
}
