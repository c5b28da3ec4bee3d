/*
 * One level option for a competency element, with the level's byte code, its display name and an
 * IsSelected flag.
 */
namespace Models.PMS.PerformanceSystem
{
    public class CompetencyElementLevelDto
    {
        public int? CompetencyElementLevelCode { get; set; }
        public int? CompetencyElementCode { get; set; }
        public byte LevelCode { get; set; }
        public string? LevelName { get; set; }
        public bool IsSelected { get; set; }
    }

}
