/*
 * Ties a level, identified by a byte code, to a course plan, with optional Arabic and English
 * descriptions and the related plan and level views.
 */
using SharedKernel.Global.Dto;

namespace Models.Training
{
    public class CoursePlanLevelDto
    {
        public int? CoursePlanLevelCode { get; set; }
        public int CoursePlanCode { get; set; }
        public byte LevelCode { get; set; }
        public string? DescriptionAr { get; set; }
        public string? DescriptionEn { get; set; }


        public CoursePlanListDto CoursePlan { get; set; }
        public LevelDto Level { get; set; }
    }
}
