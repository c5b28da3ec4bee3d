/*
 * Records one employee's attendance status, stored as an int, for a course plan session, with
 * audit data and the related session and employee views.
 */
using SharedKernel.Global.Dto;

namespace Models.Training
{
    public class CoursePlanSessionAttendanceDto
    {
        public int? CoursePlanSessionAttendanceCode { get; set; }
        public int CoursePlanSessionCode { get; set; }
        public int EmployeeCode { get; set; }
        public int Status { get; set; }

        public CreateModifyDto Audit { get; set; }
        public CoursePlanSessionDto CoursePlanSession { get; set; }
        public EmployeeListDto Employee { get; set; }
    }
}
