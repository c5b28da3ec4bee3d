/*
 * Enrolls one employee in an appraisal cycle under a sub-evaluation. It holds a byte marker for
 * being subject to evaluation, an out-of-filter flag and a free-text reason.
 */
using SharedKernel.Global.Entities;

namespace DAL.PMS.Entities.PerformanceSystem
{
    public class AppraisalSettingEmployee
    {
        #region propeties
        public int AppraisalSettingEmployeeCode { get; set; }
        public int AppraisalSettingCode { get; set; }
        public int EmployeeCode { get; set; }
        public int SubEvaluationCode { get; set; }
        /// <summary>
        /// A byte rather than a bool, so values beyond 0 and 1 fit; a new instance holds 0.
        /// </summary>
        public byte SubjectToEvaluate { get; set; }
        public bool IsOutFilter { get; set; }
        public string Reason { get; set; }
        
        
        #endregion

        #region NavigationProperties

        public virtual Employee Employee { get; set; }
        public virtual AppraisalSetting AppraisalSetting { get; set; }
        public virtual SubEvaluation SubEvaluation { get; set; }

        #endregion

    }
}
