/*
 * Named group of AppraisalElements and the principal for
 * AppraisalElement.AppraisalElementGroupCode. It keeps audit data in the shared CreateModify type
 * rather than in separate columns, and declares Name non-nullable.
 */
using SharedKernel.Global.Entities;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.PMS.Entities.Appraisal;

[Table("PS_APPRI_AppraisalElementGroup")]
public class AppraisalElementGroup
{
    #region properties
    [Key]
    public int AppraisalElementGroupCode { get; set; }
    public string? Arabic_Name { get; set; }
    public string Name { get; set; }
    #endregion

    #region Audit
    public virtual CreateModify Audit { get; set; }
    #endregion
    #region Relationship
    public virtual ICollection<AppraisalElement>? AppraisalElements { get; set; }
    #endregion
}
