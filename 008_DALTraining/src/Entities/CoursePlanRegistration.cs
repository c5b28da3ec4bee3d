/*
 * Registration of one employee in one course plan with an integer RegistrationStatus. It carries
 * an Audit record but does not implement IAudit.
 */
using SharedKernel.Global.Entities;

namespace DAL.Training.Entities;

public class CoursePlanRegistration 
{
    public int CoursePlanRegistrationCode { get; set; }
    public int CoursePlanCode { get; set; }
    public int EmployeeCode { get; set; }
    public int RegistrationStatus { get; set; }

    public virtual CreateModify Audit { get; set; }

    public virtual CoursePlan CoursePlan { get; set; }
    public virtual Employee Employee { get; set; }
}
