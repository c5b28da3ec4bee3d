/*
 * Link row joining a course plan to an employee by their codes, with navigations to both.
 */
using SharedKernel.Global.Entities;

namespace DAL.Training.Entities;

public class CoursePlanEmployee 
{
    public int CoursePlanEmployeeCode { get; set; }
    public int CoursePlanCode { get; set; }
    public int EmployeeCode { get; set; }

    public virtual CoursePlan CoursePlan { get; set; }
    public virtual Employee Employee { get; set; }
}
