/*
 * Signature turn states; ReadyForAction is 0, the default value.
 */
namespace DAL.PMS
{
    public enum EnumApprovalSignatureTurn
    {
        ReadyForAction = 0,
        NotInTurn = 1
    }
}
