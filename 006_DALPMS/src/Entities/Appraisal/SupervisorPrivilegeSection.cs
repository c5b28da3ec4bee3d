/*
 * Gives a supervisor, by employee code, privileges over a section with an optional location.
 * Either AllEmployee is set or the covered employees are listed in SupervisorPrivilegeEmployees.
 */
using System.Collections.Generic;

namespace DAL.PMS.Entities.Appraisal
{
    public class SupervisorPrivilegeSection
    {
        public int SupervisorPrivilegeSectionCode { get; set; }
        public int SupervisorEmployeeCode { get; set; }
        public string SectionCode { get; set; }
        public bool AllEmployee { get; set; }
        public byte? LocationCode { get; set; }

        /*Navigator*/
        public virtual ICollection<SupervisorPrivilegeEmployee> SupervisorPrivilegeEmployees { get; set; }
    }
}
