/*
 * In is 0, so an unset value reads as In.
 */
namespace SharedKernel.Global
{
    public enum FingerAreaDirectionType
    {
        In = 0,
        Out = 1,
    }
}
