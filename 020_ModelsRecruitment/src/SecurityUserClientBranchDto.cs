/*
 * Holds a branch with English and Arabic names and whether a recruit job selects it.
 */
namespace Models.Recruitment
{
    public class SecurityUserClientBranchDto
    {
        public int BranchId { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public bool IsSelectInRecruitJob { get; set; }
    }
}
