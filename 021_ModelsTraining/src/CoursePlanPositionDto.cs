/*
 * Links a position, keyed by a string code, to a course plan, with the plan's list view and an
 * optional position view.
 */
using SharedKernel.Global.Dto;

namespace Models.Training
{
    public class CoursePlanPositionDto
    {
        public int CoursePlanPositionCode { get; set; }
        public int CoursePlanCode { get; set; }
        public string PositionCode { get; set; }



        public CoursePlanListDto CoursePlan { get; set; }
        public PositionDto? Position { get; set; }
    }
}
