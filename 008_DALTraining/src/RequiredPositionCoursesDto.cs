/*
 * Holds one employee, position, course and section row; CourseCode, EmployeeCode and
 * CourseCategoryCode read as 0 when unset, the strings as null.
 */
namespace DAL.Training
{
    public class RequiredPositionCoursesDto
    {
        public int CourseCode { get; set; }
        public string? CourseName { get; set; }
        public string? PositionCode { get; set; }
        public string? PositionName { get; set; }
        public int EmployeeCode { get; set; }
        public string? EmployeeName { get; set; }
        public int CourseCategoryCode { get; set; }
        public string? SectionCode { get; set; }
        public string? SectionName { get; set; }
    }
}
