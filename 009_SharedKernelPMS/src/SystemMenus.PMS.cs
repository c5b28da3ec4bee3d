/*
 * Menu identifier enum with a single member holding a fixed value.
 */
namespace SharedKernel.PMS
{
    public enum SystemMenus
    {
        PMS = 1094,
    }
}
