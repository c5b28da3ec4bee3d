/*
 * Describes an appraisal element group with its names, a display name, and audit data held in a
 * separate Audit object.
 */
using SharedKernel.Global.Dto;

namespace Models.PMS.Appraisal
{
    public class AppraisalElementGroupDto
    {
        public int? AppraisalElementGroupCode { get; set; }
        public string Arabic_Name { get; set; }
        public string Name { get; set; }
        public string AppraisalElementGroupName { get; set; }
        public CreateModifyDto Audit { get; set; }
    }
}
