/*
 * Base class that gives CourseMedia and CoursePlanMedia their Title, FileName, Link and
 * Description.
 */
namespace DAL.Training.Entities.ValueObjects;
public class MediaObject
{
    public string Title { get; set; }
    public string FileName { get; set; }
    public string Link { get; set; }
    public string Description { get; set; }
}
