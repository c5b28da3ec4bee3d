/*
 * Lookup of calculation methods keyed by a short code. AppraisalCategory.CalculationMethodCode
 * refers to it, and AppraisalCategories lists the categories that use each method.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.PMS.Entities.Appraisal;

[Table("PS_APPRI_CalculationMethod")]
public class CalculationMethod
{
    #region properties
    [Key]
    public short CalculationMethodCode { get; set; }
    public string? Arabic_Name { get; set; }
    public string? Name { get; set; }
    #endregion
    #region Relations
    public virtual ICollection<AppraisalCategory>? AppraisalCategories { get; set; }
    #endregion
}
