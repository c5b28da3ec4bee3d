/*
 * Audited record of the degree one employee earned in one course plan, stored as a double and
 * keyed by the plan and employee codes.
 */
using SharedKernel.Global.Entities;
using SharedKernel.Training;

namespace DAL.Training.Entities;

public class CoursePlanEmployeeDegree : IAudit
{
    public int CoursePlanEmployeeDegreeCode { get; set; }
    public int CoursePlanCode { get; set; }
    public int EmployeeCode { get; set; }
    public double Degree { get; set; }

    public virtual CreateModify Audit { get; set; }
    public virtual CoursePlan CoursePlan { get; set; }
    public virtual Employee Employee { get; set; }
}
