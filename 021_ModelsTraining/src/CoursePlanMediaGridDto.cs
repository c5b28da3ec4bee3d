/*
 * Carries the same media fields and codes as the course plan media record, with the course media
 * view and audit data but without the plan itself.
 */
using Models.Training.ValueObjects;
using SharedKernel.Global.Dto;

namespace Models.Training
{
    public class CoursePlanMediaGridDto : MediaObjectDto
    {
        public int? CoursePlanMediaCode { get; set; }
        public int? CourseMediaCode { get; set; }
        public int CoursePlanCode { get; set; }
        public  CourseMediaDto CourseMedia { get; set; }
        public CreateModifyDto Audit { get; set; }

    }
}
