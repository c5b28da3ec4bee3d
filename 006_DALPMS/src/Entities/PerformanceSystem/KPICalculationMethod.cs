/*
 * Lookup of KPI calculation methods. Its int key is named CalculationMethodCode to match
 * KPIElement's foreign key, and it is separate from the appraisal CalculationMethod, whose key is
 * a short.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace DAL.PMS.Entities.PerformanceSystem
{
    [Table("PS_PLFM_KPICalculationMethod")]
    public class KPICalculationMethod
    {
        #region properties
        [Key]
        public int CalculationMethodCode { get; set; }
        public string? Name { get; set; }
        public string? Arabic_Name { get; set; }
        #endregion
        #region Relations
        public virtual ICollection<KPIElement> KPIElements { get; set; }
        #endregion
    }
}
