/*
 * Holds Arabic and English descriptions of one AppraisalElement at one LevelCode. LevelCode is a
 * byte, so it spans 0 to 255, and the row key carries an explicit [Key].
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.PMS.Entities.Appraisal;

[Table("PS_APPRI_AppraisalElementLevel")]
public class AppraisalElementLevel
{
    #region properties
    [Key]
    public int AppraisalElementLevelCode { get; set; }
    public int AppraisalElementCode { get; set; }
    public byte LevelCode { get; set; }
    public string? DescriptionAr { get; set; }
    public string? DescriptionEn { get; set; }
    #endregion
    #region Relations
    public virtual AppraisalElement? AppraisalElement { get; set; }
    #endregion
}
