/*
 * Splits an objective detail into KPI elements, each with a measure tool, a float weight and a
 * float target. Unlike its parent AppraisalGoalObjectiveDetail, it carries no audit value.
 */
using SharedKernel.Global.Entities;

namespace DAL.PMS.Entities.PerformanceSystem
{
    public class AppraisalGoalObjectiveKPI
    {
        #region Properties
        public int AppraisalGoalObjectiveKPICode { get; set; }
        public int AppraisalGoalObjectiveDetailCode { get; set; }
        public int KPIElementCode { get; set; }
        public int MeasureToolCode { get; set; }

        /// <summary>
        /// Float weight, so a check against a total needs a tolerance.
        /// </summary>
        public float Weight { get; set; }
        public float Target { get; set; }


        #endregion
        #region Navigation Properties

        public virtual AppraisalGoalObjectiveDetail AppraisalGoalObjectiveDetail { get; set; }

        public virtual MeasureTool MeasureTool { get; set; }

        public virtual KPIElement KPIElement { get; set; }

        #endregion Navigation Properties
    }
}
