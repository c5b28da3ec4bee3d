/*
 * Join row pairing an AppraisalCategory with a CategoryType, giving a many-to-many between them.
 * The int and short foreign keys match the principals' key names and types.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.PMS.Entities.Appraisal;

[Table("PS_APPRI_AppraisalCategoryType")]
public class AppraisalCategoryType
{
    #region properties
    public int AppraisalCategoryTypeCode { get; set; }
    public int AppraisalCategoryCode { get; set; }
    public short CategoryTypeCode { get; set; }
    #endregion
    #region Relations
    public virtual AppraisalCategory AppraisalCategory { get; set; }
    public virtual CategoryType CategoryType { get; set; }
    #endregion
}
