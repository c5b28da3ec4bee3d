/*
 * Plain data holder for a minute range (MinuteFrom to MinuteTo) with a type code and a point
 * value, grouped under a setup code.
 */
namespace Models.PMS.Appraisal
{
    public class AttendancePointShortAndLateDto
    {
        public int AttendancePointShortAndLateCode { get; set; }
        public int AttendancePointSetupCode { get; set; }
        public int MinuteFrom { get; set; }
        public int MinuteTo { get; set; }
        public int TypeCode { get; set; }
        public double Points { get; set; }
    }
}
