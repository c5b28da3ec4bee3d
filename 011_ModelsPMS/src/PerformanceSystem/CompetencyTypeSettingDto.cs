/*
 * Carries one competency's weight within a competency setting, together with a nullable type code
 * and an optional audit block.
 */
using SharedKernel.Global.Dto;

namespace Models.PMS.PerformanceSystem
{
    public class CompetencyTypeSettingDto
    {
        public int? CompetencyTypeSettingCode { get; set; }
        public int CompetencySettingCode { get; set; }
        public int CompetencyCode { get; set; }
        public float Weight { get; set; }
        public virtual CreateModifyDto? Audit { get; set; } = null!;
    }
}
