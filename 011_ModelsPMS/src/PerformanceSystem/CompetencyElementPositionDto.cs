/*
 * One position row of a competency element. Unlike the level row, its position code is a string;
 * it also carries an IsSelected flag.
 */
namespace Models.PMS.PerformanceSystem
{
    public class CompetencyElementPositionDto
    {
        public int? CompetencyElementPositionCode { get; set; }
        public int? CompetencyElementCode { get; set; }
        public string? PositionCode { get; set; }
        public string? PositionName { get; set; }
        public bool IsSelected { get; set; }
    }
}
