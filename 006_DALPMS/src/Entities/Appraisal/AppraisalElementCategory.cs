/*
 * Join row placing an AppraisalElement inside an AppraisalCategory, with a SortNumber for ordering
 * and an optional ElementWeight. The class adds no uniqueness rule on the element and category
 * pair.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.PMS.Entities.Appraisal;

[Table("PS_APPRI_AppraisalElementCategory")]
public class AppraisalElementCategory
{
    #region properties
    [Key]
    public int AppraisalElementCategoryCode { get; set; }
    public int AppraisalElementCode { get; set; }
    public int AppraisalCategoryCode { get; set; }
    public int SortNumber { get; set; }
    public double? ElementWeight { get; set; }
    #endregion

    #region Relationship
    public virtual AppraisalElement AppraisalElement { get; set; }
    public virtual AppraisalCategory AppraisalCategory { get; set; }
    #endregion
}
