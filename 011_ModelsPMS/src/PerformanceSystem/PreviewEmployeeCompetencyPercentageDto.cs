/*
 * Carries one integer employee code paired with a double percentage.
 */
namespace Models.PMS.PerformanceSystem
{
    public class PreviewEmployeeCompetencyPercentageDto
    {
        public int EmployeeCode { get; set; }
        public double Percentage { get; set; }
    }
}
