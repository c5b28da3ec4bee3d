/*
 * Carries a security user's code and name with department and position codes and the position
 * name.
 */
namespace DAL.PMS.Model
{
    public class SecurityUserCustomModel
    {
        public int SecurityUserCode { get; set; }

        public string? UserName { get; set; }

        public string? DepartmentCode { get; set; }

        public string? PositionCode { get; set; }

        public string? PositionName { get; set; }
    }
}
