/*
 * Holds one employee's sub-evaluation within an appraisal employee period. It links to that period
 * and to a SubEvaluation, and it owns KPI and competency-type evaluation collections. Those
 * collections have no initializer, so they are null on a new instance until they are assigned.
 */
using System.Collections.Generic;
using SharedKernel.Global.Entities;

namespace DAL.PMS.Entities.PerformanceSystem
{
    public class AppraisalEmployeeSubEvaluation
    {

        #region propeties
        public int AppraisalEmployeeSubEvaluationCode { get; set; }
        public int AppraisalEmployeeperiodCode { get; set; }
        public int SubEvaluationCode { get; set; }
        public int EmployeeCode { get; set; }
        public string DepartmentCode { get; set; }
        /// <summary>
        /// This is a nullable byte, so null is a separate state from 0, and the values run from 0
        /// to 255.
        /// </summary>
        public byte? Status { get; set; }
        
        #endregion
        #region NavigationProperties

        public virtual AppraisalEmployeeperiod AppraisalEmployeeperiod { get; set; }
        public virtual SubEvaluation SubEvaluation { get; set; }
        #region List
        public virtual ICollection<AppraisalEmployeeKPI> AppraisalEmployeeKPIs { get; set; }
        public virtual ICollection<CompetencyTypeEvaluation> CompetencyTypeEvaluations { get; set; }

        #endregion
        #endregion

    }
}
