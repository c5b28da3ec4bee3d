/*
 * Link row tying an AppraisalElement to a position through a nullable string PositionCode rather
 * than an integer. It has a nullable navigation back to the element.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.PMS.Entities.Appraisal;

[Table("PS_APPRI_AppraisalElementPosition")]
public class AppraisalElementPosition
{
    #region properties
    [Key]
    public int AppraisalElementPositionCode { get; set; }
    public int AppraisalElementCode { get; set; }
    public string? PositionCode { get; set; }
    #endregion
    #region Relationship
    public virtual AppraisalElement? AppraisalElement { get; set; }
    #endregion

}
