/*
 * Plain data holder that pairs a vacation type id with a point value and an integer exemption,
 * under a setup code.
 */
namespace Models.PMS.Appraisal
{
    public class AttendancePointVacationDto
    {
        public int AttendancePointVacationCode { get; set; }
        public int AttendancePointSetupCode { get; set; }
        public int VacationTypeId { get; set; }
        public double Points { get; set; }
        public int Exemption { get; set; }
    }
}
