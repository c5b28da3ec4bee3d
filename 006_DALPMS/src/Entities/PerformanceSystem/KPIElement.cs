/*
 * Maps a KPI element with names, descriptions and flags, tied to one MeasureTool and one
 * KPICalculationMethod. Department and user-type link rows narrow where it applies.
 * AppraisalGoalObjectiveKPIs and AppraisalEmployeeKPIs hold its uses in appraisals.
 */
using SharedKernel.Global.Entities;
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace DAL.PMS.Entities.PerformanceSystem
{
    [Table("PS_PLFM_KPIElement")]
    public class KPIElement:IAudit
    {
        #region properties
        [Key]
        public int KPIElementCode { get; set; }
        public int MeasureToolCode { get; set; }
        public string? Name { get; set; }
        public string? Arabic_Name { get; set; }
        public string? DescriptionAr { get; set; }
        public string? DescriptionEn { get; set; }
        public bool ISEnableReferenceRequest { get; set; }
        /// <summary>
        /// Matches KPICalculationMethod's int key name, which lets convention link them.
        /// AppraisalCategory uses the same name for a different, short-typed key.
        /// </summary>
        public int CalculationMethodCode { get; set; }
        public bool IsGeneral { get; set; }
        #endregion
        #region Audit
        public virtual CreateModify Audit { get; set; }
        #endregion
        #region Relations
        public virtual MeasureTool MeasureTool { get; set; }
        public virtual ICollection<KPIElementDepartment> KPIElementDepartments { get; set; }
        /// <summary>
        /// Despite the singular name this is a collection of KPIElementUserType rows, and their
        /// back-reference is named KPIElements.
        /// </summary>
        public virtual ICollection<KPIElementUserType> KPIElementUserType { get; set; }
        public virtual KPICalculationMethod KPICalculationMethod { get; set; }
        public virtual ICollection<AppraisalGoalObjectiveKPI> AppraisalGoalObjectiveKPIs { get; set; }
        public virtual ICollection<AppraisalEmployeeKPI> AppraisalEmployeeKPIs { get; set; }
        #endregion
    }
}
