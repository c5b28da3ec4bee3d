/*
 * Holds a job role's nullable code, its English and Arabic names and a shared audit object.
 */
using SharedKernel.Global.Dto;

namespace Models.Recruitment
{
    public class JobRoleDto
    {
        public int? JobRoleCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public CreateModifyDto Audit { get; set; }
    }
}
