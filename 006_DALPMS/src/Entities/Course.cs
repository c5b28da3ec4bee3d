/*
 * Describes a course by code, English and Arabic names, and an optional type code.
 */
namespace DAL.PMS.Entities
{
    public class Course
    {
        public int CourseCode { get; set; }
        public string? Name { get; set; }
        public string? Arabic_Name { get; set; }
        public int? CourseTypeCode { get; set; }
    }
}
