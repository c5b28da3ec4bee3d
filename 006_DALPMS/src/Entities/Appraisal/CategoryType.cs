/*
 * Lookup of category types keyed by a short code. It links many-to-many to AppraisalCategory
 * through AppraisalCategoryType rows, which AppraisalCategoryTypes exposes.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.PMS.Entities.Appraisal;

[Table("PS_APPRI_CategoryType")]
public class CategoryType
{
    #region properties
    [Key]
    public short CategoryTypeCode { get; set; }
    public string? Arabic_Name { get; set; }
    public string? Name { get; set; }
    #endregion
    #region Relations
    public virtual ICollection<AppraisalCategoryType>? AppraisalCategoryTypes { get; set; }
    #endregion
}
