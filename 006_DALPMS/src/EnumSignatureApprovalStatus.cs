/*
 * Approval status with a single member, OnProcess, at the default value 0.
 */
namespace DAL.PMS
{
    public enum EnumSignatureApprovalStatus
    {
        OnProcess = 0
    }
}
