/*
 * Logs one handoff of an objective detail to a user. It keeps its own department and objective
 * codes next to the detail code, and it uses a Creation audit value rather than CreateModify.
 */
using SharedKernel.Global.Entities;

namespace DAL.PMS.Entities.PerformanceSystem
{
    public class AppraisalGoalObjectiveDetailHistory
    {
        #region Properties
        public int HistoryCode { get; set; }
        public int AppraisalGoalObjectiveDetailCode { get; set; }
        public string DepartmentCode { get; set; }
        public int ObjectiveCode { get; set; }
        public int ToUserCode { get; set; }
        #endregion Properties

        #region Navigation Properties

        public virtual Creation Audit { get; set; }

        public virtual AppraisalGoalObjectiveDetail AppraisalGoalObjectiveDetail { get; set; }
        #endregion Navigation Properties
    }
}
