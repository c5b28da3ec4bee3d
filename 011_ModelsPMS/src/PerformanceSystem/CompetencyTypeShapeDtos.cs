/*
 * Defines read shapes for competency types: three records extend CompetencyTypeBaseDto, the grid
 * one adding the rule's display name and the list and by-id ones the rule code, while the
 * with-rule list record stands alone and carries both.
 */
using SharedKernel.PMS;
using SharedKernel.Global.Dto;

namespace Models.PMS.PerformanceSystem
{
    public record CompetencyTypeGridDto : CompetencyTypeBaseDto { public string CompetencyRuleName { get; set; } = null!; }
    public record CompetencyTypeListDto : CompetencyTypeBaseDto { public int CompetencyRuleCode { get; set; } }
    public record CompetencyTypeByIdDto : CompetencyTypeBaseDto { public int CompetencyRuleCode { get; set; } }
    public record CompetencyTypeWithRuleListDto
    {
        public int? CompetencyTypeCode { get; set; }
        public string Name { get; set; } = null!;
        public string Arabic_Name { get; set; } = null!;
        public int CompetencyRuleCode { get; set; }
        public string CompetencyRuleName { get; set; } = null!;

    }
}
