/*
 * Holds only Absent, which takes the value 0, the same as every unset default.
 */
namespace SharedKernel.Training
{
    public enum AttendanceStatus
    {
        Absent
    }
}
