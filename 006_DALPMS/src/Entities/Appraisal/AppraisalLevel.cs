/*
 * Maps an appraisal level to table PS_APPRI_AppraisalLevel, with its percentage band, display
 * symbol and color, and optional incentive and bonus percentages. Curves reference levels through
 * Curvedlevel rows.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.PMS.Entities.Appraisal;

[Table("PS_APPRI_AppraisalLevel")]
public class Appraisallevel
{
    #region properties
    [Key]
    public int AppraisallevelCode { get; set; }
    public string? Arabic_Name { get; set; }
    public string? Name { get; set; }
    public string? Symbol { get; set; }
    public string? Color { get; set; }
    /// <summary>
    /// The class sets no ordering rule between MinValuePercentage and MaxValuePercentage, and no
    /// overlap rule between levels.
    /// </summary>
    public double MinValuePercentage { get; set; }
    public double MaxValuePercentage { get; set; }
    public double MaxEmployeePercentage { get; set; }
    public double? IncentivePercentageForSalary { get; set; }
    public double? AnnualBonusPercentage { get; set; }
    public int CreatedBy { get; set; }
    public DateTime CreationDate { get; set; }
    public int? ModifiedBy { get; set; }
    public DateTime? ModificationDate { get; set; }
    #endregion
    #region Relations
    public virtual ICollection<Curvedlevel>? Curvedlevels { get; set; }
    #endregion

}
