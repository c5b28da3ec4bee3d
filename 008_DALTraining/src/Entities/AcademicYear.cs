/*
 * Academic year entity with bilingual names, an active flag, an audit record and the courses that
 * point at it through AcademicYearCode.
 */
using SharedKernel.Global.Entities;

namespace DAL.Training.Entities;

public class AcademicYear : IAudit
{
    public int AcademicYearCode { get; set; }
    public string? Name { get; set; }
    public string? Arabic_Name { get; set; }
    public bool IsActive { get; set; }

    public virtual CreateModify Audit { get; set; }

    public virtual ICollection<Course> Courses { get; set; }
}
