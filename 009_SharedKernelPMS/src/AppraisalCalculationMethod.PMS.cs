/*
 * Named appraisal calculation methods numbered from 1, so default zero matches no member.
 */
namespace SharedKernel.PMS
{
    public enum AppraisalCalculationMethod
    {
        Attendance = 1,
        Productivity = 2,
        StaffIncentive=3
    }
}
