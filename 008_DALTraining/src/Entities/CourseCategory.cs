/*
 * Course category entity with bilingual names, an audit record, and the courses whose
 * CourseCategoryCode points at it.
 */
using SharedKernel.Global.Entities;

namespace DAL.Training.Entities;

public class CourseCategory : IAudit
{
    public int CourseCategoryCode { get; set; }
    public string? Name { get; set; }
    public string? Arabic_Name { get; set; }

    public virtual CreateModify Audit { get; set; }

    public virtual ICollection<Course> Courses { get; set; }
}
