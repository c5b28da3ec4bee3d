/*
 * Carries a security user's code and name with department and position names.
 */
namespace DAL.PMS.Model
{
    public class SecurityUserInfoModel
    {
        public int SecurityUserCode { get; set; }

        public string? UserName { get; set; }

        public string? DepartmentName { get; set; }

        public string? PositionName { get; set; }
    }
}
