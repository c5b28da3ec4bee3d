/*
 * Repeats SecurityUserCustomDto's fields without inheriting from it, adding department code,
 * position code and position name strings.
 */
namespace Models.PMS
{
    public class SecurityUserCustomForAppGoalSettingMangerDto
    {
        public int SecurityUserCode { get; set; }
        public string UserName { get; set; }
        public string DepartmentCode { get; set; }
        public string PositionCode { get; set; }
        public string PositionName { get; set; }
    }
}
