/*
 * Manager-evaluation setup for a competency type setting detail, with a byte evaluator type and
 * CreateModify audit data. It has no code of its own beyond CompetencyTypeSettingDetailCode. Its
 * hierarchy and user rows carry that same code.
 */
using System.Collections.Generic;
using SharedKernel.Global.Entities;

namespace DAL.PMS.Entities.PerformanceSystem
{
    public class CompetencyManagerEvaluation : IAudit
    {
        #region propeties
        public int CompetencyTypeSettingDetailCode { get; set; }
        public byte ManagerEvaluatorType { get; set; }
        #endregion

        #region NavigationProperties
        public virtual CreateModify Audit { get; set; }
        public virtual CompetencyTypeSettingDetail CompetencyTypeSettingDetail { get; set; }
        public virtual ICollection<CompetencyManagerHierarchy> CompetencyManagerHierarchies { get; set; }
        public virtual ICollection<CompetencyManagerUser> CompetencyManagerUsers { get; set; }
        #endregion

    }
}
