/*
 * Byte-backed status values 1 to 4; zero matches no member.
 */
namespace DAL.Recruitment
{
    public enum AiApprovalStatusEnum : byte
    {
        Approved= 1, Review =2,WeakMatch=3,Rejected=4
    }
}
