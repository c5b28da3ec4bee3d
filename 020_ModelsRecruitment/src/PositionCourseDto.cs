/*
 * Pairs a string position code with an int course code.
 */
namespace Models.Recruitment;
public class PositionCourseDto
{
    public int? PositionCourseCode { get; set; }

    public string PositionCode { get; set; }

    public int CourseCode { get; set; }
}
