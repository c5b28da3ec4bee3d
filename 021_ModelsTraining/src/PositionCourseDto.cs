/*
 * Flat row pairing a course with a position, an employee and a section, giving codes alongside
 * optional display names, plus the course category code.
 */
namespace Models.Training
{
    public class PositionCourseDto
    {
        public int CourseCode { get; set; }
        public string? CourseName { get; set; }
        public string PositionCode { get; set; }
        public string? PositionName { get; set; }
        public int EmployeeCode { get; set; }
        public string? EmployeeName { get; set; }
        public int CourseCategoryCode { get; set; }
        public string SectionCode { get; set; }
        public string? SectionName { get; set; }


    }
}
