/*
 * Carries one employee's numeric degree in a course plan, linking plan and employee by code
 * alongside their loaded views and audit data.
 */
using SharedKernel.Global.Dto;

namespace Models.Training
{
    public class CoursePlanEmployeeDegreeDto
    {
        public int? CoursePlanEmployeeDegreeCode { get; set; }
        public int CoursePlanCode { get; set; }
        public int EmployeeCode { get; set; }
        public double Degree { get; set; }

        public CreateModifyDto Audit { get; set; }
        public CoursePlanGridDto CoursePlan { get; set; }
        public EmployeeListDto Employee { get; set; }
    }
}
