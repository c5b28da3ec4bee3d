/*
 * Links a recruit job to a branch by BranchId; no branch navigation is declared.
 */
namespace DAL.Recruitment.Entities;

public class RecruitJobBranch
{
    public int RecruitJobBranchCode { get; set; }
    public int RecruitJobCode { get; set; }
    public int BranchId { get; set; }
    public virtual RecruitJob RecruitJob { get; set; }
}
