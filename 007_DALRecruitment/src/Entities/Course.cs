/*
 * Course entity carrying descriptive text, a numeric level, a category code, an optional academic
 * year and a CreateModify audit value, linked to positions through PositionCourse rows.
 */
using SharedKernel.Global.Entities;

namespace DAL.Recruitment.Entities;

public class Course
{
    public int CourseCode { get; set; }

    public string Name { get; set; }

    public string Arabic_Name { get; set; }

    public int CourseCategoryCode { get; set; }

    public string CourseInfo { get; set; }
    public string CourseDescription { get; set; }

    public int CourseLevel { get; set; }
    public string CourseRequirments { get; set; }
    public string CourseContents { get; set; }
    public string CoverPhotoFileName { get; set; }
    /// <summary>
    /// Nullable, so a course can exist without an academic year.
    /// </summary>
    public int? AcademicYearCode { get; set; }

    public virtual CreateModify Audit { get; set; }
    public virtual ICollection<PositionCourse> PositionCourses { get; set; }
}
