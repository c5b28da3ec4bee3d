/*
 * Audited trainer entity with bilingual names, an optional link to a security user, and the course
 * plans that refer to it.
 */
using SharedKernel.Global.Entities;

namespace DAL.Training.Entities;

public class Trainer : IAudit
{    
    public int TrainerCode { get; set; }
    public string? Name { get; set; }
    public string? Arabic_Name { get; set; }
    public int? SecurityUserCode { get; set; }

    public virtual CreateModify Audit { get; set; }

    public virtual SecurityUser SecurityUser { get; set; }
    public virtual ICollection<CoursePlan> CoursePlans { get; set; }
}
