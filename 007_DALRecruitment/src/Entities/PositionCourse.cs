/*
 * Joins one position, by its string code, to one course, by its integer code.
 */
namespace DAL.Recruitment.Entities;

public class PositionCourse
{
    public int PositionCourseCode { get; set; }
    public string PositionCode { get; set; }
    public int CourseCode { get; set; }
    public virtual Position PositionNavigation { get; set; }
    public virtual Course Course { get; set; }
}
