/*
 * Links a section, keyed by a string code, to a course plan, with an IsForAllPositions flag plus
 * the plan and section views.
 */
using SharedKernel.Global.Dto;

namespace Models.Training
{
    public class CoursePlanSectionDto
    {
        public int? CoursePlanSectionCode { get; set; }
        public int CoursePlanCode { get; set; }
        public string SectionCode { get; set; }
        public bool IsForAllPositions { get; set; }



        public CoursePlanListDto CoursePlan { get; set; }
        public SectionListDto Section{ get; set; }
    }
}
