/*
 * One dated session of a course plan, with start and end times of day held as TimeSpan values and
 * the attendance rows recorded for it. It has an audit record but no IAudit.
 */
using SharedKernel.Global.Entities;

namespace DAL.Training.Entities;

public class CoursePlanSession 
{
    public int CoursePlanSessionCode { get; set; }
    public int CoursePlanCode { get; set; }
    public DateTime SessionDate { get; set; }
    public TimeSpan FromTime { get; set; }
    public TimeSpan ToTime { get; set; }     
    public virtual ICollection<CoursePlanSessionAttendance>? CoursePlanSessionAttendances { get; set; }
    public virtual CreateModify Audit { get; set; }
    public virtual CoursePlan CoursePlan { get; set; }
}
