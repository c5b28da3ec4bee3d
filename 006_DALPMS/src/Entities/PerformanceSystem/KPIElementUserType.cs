/*
 * Link row tying a KPIElement to a UserTypeCode, mapped to table Plan_KPIElementUserType. The
 * single reference to the element is named KPIElements.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.PMS.Entities.PerformanceSystem
{
    [Table("Plan_KPIElementUserType")]
    public class KPIElementUserType
    {
        #region Pro
        public int KPIElementUserTypeCode { get; set; }
        public int KPIElementCode { get; set; }
        public int UserTypeCode { get; set; }
        #endregion

        #region Relations
        public virtual KPIElement KPIElements { get; set; }
        #endregion
    }
}
