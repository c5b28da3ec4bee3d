/*
 * Link row tying an AppraisalElement to a section by string SectionCode. ForAllPosition is stored
 * on each section link, apart from the separate AppraisalElementPosition rows.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.PMS.Entities.Appraisal;

[Table("PS_APPRI_AppraisalElementSection")]
public class AppraisalElementSection
{
    #region properties
    [Key]
    public int AppraisalElementSectionCode { get; set; }
    public int AppraisalElementCode { get; set; }
    public string? SectionCode { get; set; }
    public bool ForAllPosition { get; set; }
    #endregion
    #region Relationship
    public virtual AppraisalElement? AppraisalElement { get; set; }
    #endregion

}
