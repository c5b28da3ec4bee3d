/*
 * Two-valued choice whose values start at 1, so no member equals 0.
 */
namespace BLL.Recruitment
{
    public enum RecruitYesOrNo
    {
        Yes = 1,
        No = 2
    }
}
