/*
 * Names one employee covered by a SupervisorPrivilegeSection, linked through
 * SupervisorPrivilegeSectionCode.
 */
namespace DAL.PMS.Entities.Appraisal
{
    public class SupervisorPrivilegeEmployee
    {
        public int SupervisorPrivilegeEmployeeCode { get; set; }
        public int SupervisorPrivilegeSectionCode { get; set; }
        public int EmployeeCode { get; set; }

        /*Navigator*/
        public virtual SupervisorPrivilegeSection SupervisorPrivilegeSection { get; set; }
    }
}
