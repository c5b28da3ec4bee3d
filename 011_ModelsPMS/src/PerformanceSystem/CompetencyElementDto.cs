/*
 * Write shape for creating or updating a competency element. It has the same fields as the by-id
 * record plus audit data, and it is the type that CompetencyElementValidator checks.
 */
using SharedKernel.Global.Dto;

namespace Models.PMS.PerformanceSystem
{
    public class CompetencyElementDto
    {
        /// <summary>
        /// Nullable here, unlike the by-id record. The validator only requires it to be above zero
        /// when it has a value.
        /// </summary>
        public int? CompetencyElementCode { get; set; }
        public string? Name { get; set; }
        public string? Arabic_Name { get; set; }
        public string? DescriptionAr { get; set; }
        public string? DescriptionEn { get; set; }
        public bool ForAllCompany { get; set; }
        public bool DependOnEmployee { get; set; }
        public List<int>? ListCompetencies { get; set; }
        public List<CompetencyElementSectionDto>? CompetencyElementSections { get; set; }
        public List<CompetencyElementPositionDto>? CompetencyElementPositions { get; set; }
        public List<CompetencyElementLevelDto>? CompetencyElementLevels { get; set; }
        public CreateModifyDto? Audit { get; set; }
    }
}
