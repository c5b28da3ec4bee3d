/*
 * One section a supervisor holds privilege over, with an AllEmployee flag, a selection flag,
 * display name, optional location and the per-employee rows beneath it.
 */
using FluentValidation;
using System.Collections.Generic;


namespace Models.PMS.Appraisal
{
    public class SupervisorPrivilegeSectionDto
    {
        public int? SupervisorPrivilegeSectionCode { get; set; }
        public int SupervisorEmployeeCode { get; set; }
        public string SectionCode { get; set; }
        public bool AllEmployee { get; set; }
        public bool IsSelected { get; set; }
        public string SectionName { get; set; }
        public byte? LocationCode { get; set; }
        public List<SupervisorPrivilegeEmployeeDto> SupervisorPrivilegeEmployees { get; set; }
    }
}
