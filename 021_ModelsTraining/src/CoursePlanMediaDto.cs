/*
 * Adds to the shared media fields a required course plan code, an optional course media code, the
 * plan and media views, and audit data.
 */
using Models.Training.ValueObjects;
using SharedKernel.Global.Dto;

namespace Models.Training
{
    public class CoursePlanMediaDto : MediaObjectDto
    {
        public int? CoursePlanMediaCode { get; set; }
        public int? CourseMediaCode { get; set; }
        public int CoursePlanCode { get; set; }
        public CoursePlanDto CoursePlan { get; set; }
        public  CourseMediaDto CourseMedia { get; set; }
        public CreateModifyDto Audit { get; set; }

    }
}
