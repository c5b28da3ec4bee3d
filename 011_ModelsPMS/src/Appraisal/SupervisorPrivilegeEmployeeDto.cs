/*
 * Marks one employee under a supervisor's section privilege, with a selection flag, display name
 * and section code.
 */
using FluentValidation;

namespace Models.PMS.Appraisal
{
    public class SupervisorPrivilegeEmployeeDto
    {
        public int SupervisorPrivilegeEmployeeCode { get; set; }
        public int SupervisorPrivilegeSectionCode { get; set; }
        public int EmployeeCode { get; set; }
        public bool IsSelected { get; set; }
        public string EmployeeName { get; set; }
        public string SectionCode { get; set; }
    }
}
