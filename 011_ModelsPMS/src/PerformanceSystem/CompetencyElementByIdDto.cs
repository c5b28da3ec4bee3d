/*
 * Read shape for one competency element: the base code and names plus both descriptions, linked
 * competency codes, two scope flags, and lists of section, position and level rows.
 */
namespace Models.PMS.PerformanceSystem
{
    public record CompetencyElementByIdDto : CompetencyElementBaseDto
    {
        public string? DescriptionAr { get; set; }
        public string? DescriptionEn { get; set; }
        public List<int>? ListCompetencies { get; set; }
        public bool ForAllCompany { get; set; }
        public bool DependOnEmployee { get; set; }
        public List<CompetencyElementSectionDto>? CompetencyElementSections { get; set; }
        public List<CompetencyElementPositionDto>? CompetencyElementPositions { get; set; }
        public List<CompetencyElementLevelDto>? CompetencyElementLevels { get; set; }
    }
}
