/*
 * Defines two competency-type shapes that share their code, name and description fields. The
 * record form compares by value.
 */
using SharedKernel.Global.Dto;

namespace Models.PMS.PerformanceSystem
{
    public record CompetencyTypeBaseDto
    {
        public int? CompetencyTypeCode { get; set; }
        public string? Name { get; set; }
        public string? Arabic_Name { get; set; }
        public string? DescriptionAr { get; set; }
        public string? DescriptionEn { get; set; }
    }


    /// <summary>
    /// Unlike the base record, this class adds CompetencyRuleCode and Audit, and declares
    /// Arabic_Name as a non-nullable string.
    /// </summary>
    public class CompetencyTypeDto  {

        public int? CompetencyTypeCode { get; set; }
        public string? Name { get; set; }
        public string Arabic_Name { get; set; }
        public int CompetencyRuleCode { get; set; }
        public string? DescriptionAr { get; set; }
        public string? DescriptionEn { get; set; }
        public CreateModifyDto Audit { get; set; }


    }
}
