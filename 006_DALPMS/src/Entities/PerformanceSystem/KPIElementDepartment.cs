/*
 * Link row tying a KPIElement to a department by string DepartmentCode. Its table name has no
 * PS_PLFM_ prefix, unlike KPIElement's.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DAL.PMS.Entities.PerformanceSystem
{
    [Table("KPIElementDepartment")]
    public class KPIElementDepartment
    {
        #region properties
        [Key]
        public int KPIElementDepartmentCode { get; set; }
        public int KPIElementCode { get; set; }
        public string? DepartmentCode { get; set; }
        #endregion
        #region Relations
        public virtual KPIElement KPIElement { get; set; }
        #endregion
    }
}
