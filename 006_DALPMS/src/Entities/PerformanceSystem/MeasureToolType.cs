/*
 * Lookup of measure tool types keyed by MeasureTypeCode. MeasureTools lists the tools that carry
 * each code.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.PMS.Entities.PerformanceSystem;

[Table("PS_PLFM_MeasureToolType")]
public class MeasureToolType
{
    #region properties
    [Key]
    public int MeasureTypeCode { get; set; }
    public string? Name { get; set; }
    public string? Arabic_Name { get; set; }
    #endregion
    #region Relations
    public virtual ICollection<MeasureTool>? MeasureTools { get; set; }
    #endregion
}
