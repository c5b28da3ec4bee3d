/*
 * Flat row like the position course row, but with optional position and section codes and a source
 * type given both as a byte code and as optional text.
 */
namespace Models.Training
{
    public class PositionCourseRequestsDto
    {
        public int CourseCode { get; set; }
        public int CourseCategoryCode { get; set; }
        public string? CourseName { get; set; }
        public string? PositionCode { get; set; }
        public string? PositionName { get; set; }
        public int EmployeeCode { get; set; }
        public string? EmployeeName { get; set; }
        public string? SourceType { get; set; }
        public byte SourceTypeCode { get; set; }
        public string? SectionCode { get; set; }
        public string? SectionName { get; set; }


    }
}
