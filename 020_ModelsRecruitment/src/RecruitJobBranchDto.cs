/*
 * Links a recruit job to a branch. The link's own code and the job code are nullable; BranchId is
 * not.
 */
namespace Models.Recruitment
{
    public class RecruitJobBranchDto
    {
        public int? RecruitJobBranchCode { get; set; }
        public int? RecruitJobCode { get; set; }
        public int BranchId { get; set; }
    }
}
