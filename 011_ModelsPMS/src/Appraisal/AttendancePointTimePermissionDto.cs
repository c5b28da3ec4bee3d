/*
 * Plain data holder that pairs a time-permission code with a point value and an integer exemption,
 * under a setup code.
 */
namespace Models.PMS.Appraisal
{
    public class AttendancePointTimePermissionDto
    {
        public int AttendancePointTimePermissionCode { get; set; }
        public int AttendancePointSetupCode { get; set; }
        public int TimePermissionCode { get; set; }
        public double Points { get; set; }
        public int Exemption { get; set; }
    }
}
