/*
 * Course entity that belongs to one category through CourseCategoryCode and may belong to an
 * academic year. It owns outlines, media, plans and position links as navigation collections, and
 * carries a shared CreateModify audit record.
 */
using SharedKernel.Global.Entities;

namespace DAL.Training.Entities;

public class Course : IAudit
{
    public int CourseCode { get; set; }
    public string Name { get; set; }
    public string Arabic_Name { get; set; }
    public int CourseCategoryCode { get; set; }
    public string CourseInfo { get; set; }
    public string CourseDescription { get; set; }
    public int CourseLevel { get; set; }
    public string CourseRequirments { get; set; }
    public string? CourseContents { get; set; }
    public string? CoverPhotoFileName { get; set; }
    /// <summary>
    /// Nullable, so a course does not have to be tied to an academic year, unlike the category key
    /// above.
    /// </summary>
    public int? AcademicYearCode { get; set; }

    public virtual CreateModify Audit { get; set; }
    public virtual CourseCategory CourseCategory { get; set; }
    public virtual AcademicYear AcademicYear { get; set; }
    public virtual ICollection<CourseOutLine> CourseOutLines { get; set; }
    public virtual ICollection<CourseMedia> CourseMedias { get; set; }
    public virtual ICollection<CoursePlan> CoursePlans { get; set; }
    public virtual ICollection<PositionCourse> PositionCourses { get; set; }
}
