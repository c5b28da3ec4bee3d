/*
 * Late and short attendance kinds numbered 1 and 2; zero matches neither.
 */
namespace SharedKernel.PMS
{
    public enum AttendanceShortAndLateType
    {
        Late = 1,
        Short = 2
    }
}
