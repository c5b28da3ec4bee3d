/*
 * Reason for rejecting a hiring, with English and Arabic names and audit data.
 */
using SharedKernel.Global.Dto;

namespace Models.Recruitment
{
    public class ReasonsRejectHiringDto
    {
        public int? RejectHiringCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public CreateModifyDto Audit { get; set; }
    }
}
