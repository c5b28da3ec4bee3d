/*
 * Links an employee to a course plan by code, with the plan's list view and an optional employee
 * view.
 */
using SharedKernel.Global.Dto;

namespace Models.Training
{
    public class CoursePlanEmployeeDto
    {
        public int CoursePlanEmployeeCode { get; set; }
        public int CoursePlanCode { get; set; }
        public int EmployeeCode { get; set; }



        public CoursePlanListDto CoursePlan { get; set; }
        public EmployeeListDto? Employee { get; set; }
    }
}
