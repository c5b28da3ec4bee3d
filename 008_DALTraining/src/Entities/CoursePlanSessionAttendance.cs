/*
 * Audited attendance record of one employee at one plan session. The outcome is held as an integer
 * Status whose values are not defined here.
 */
using SharedKernel.Global.Entities;

namespace DAL.Training.Entities;

public class CoursePlanSessionAttendance : IAudit
{
    public int CoursePlanSessionAttendanceCode { get; set; }
    public int CoursePlanSessionCode { get; set; }
    public int EmployeeCode { get; set; }
    public int Status { get; set; }
    public virtual CreateModify Audit { get; set; }
    public virtual CoursePlanSession CoursePlanSession { get; set; }
    public virtual Employee Employee { get; set; }
}
