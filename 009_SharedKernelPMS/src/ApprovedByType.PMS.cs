/*
 * PMS approver kinds; ByRule = 1 is the only member, so 0 is unnamed.
 */
namespace SharedKernel.PMS;
public enum ApprovedByType
{
    ByRule = 1
}
