/*
 * Approval outcomes numbered 1 to 4, so a default 0 matches no member.
 */
namespace SharedKernel.Recruitment.Enums
{
    public enum AiApprovalStatus
    {
        Approved = 1,
        Review = 2,
        WeakMatch = 3,
        CompletlyRejected = 4
    }
}
