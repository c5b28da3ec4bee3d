/*
 * Join row placing one Appraisallevel on one Curve, with a HandleDifferenceRound flag stored per
 * pairing. Both foreign keys match their principals' key names.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.PMS.Entities.Appraisal;

[Table("PS_APPRI_Curvedlevel")]
public class Curvedlevel
{
    #region properties
    [Key]
    public int CurvedlevelCode { get; set; }
    public int CurveCode { get; set; }
    public int AppraisallevelCode { get; set; }
    public bool HandleDifferenceRound { get; set; }
    #endregion
    #region Relations
    public virtual Curve Curve { get; set; }
    public virtual Appraisallevel Appraisallevel { get; set; }
    #endregion
}
