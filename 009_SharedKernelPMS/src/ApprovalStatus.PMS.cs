/*
 * PMS approval outcomes numbered from 1, so default value 0 names no member.
 */
namespace SharedKernel.PMS;
public enum ApprovalStatus
{
    Approved = 1,
    Rejected = 2
}
