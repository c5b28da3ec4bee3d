/*
 * Describes one objective line inside an AppraisalGoalObjective: the objective, its measure tool
 * and evaluation, a float weight and target, and a per-line approval with a date and comment. It
 * branches to KPI lines, handoff histories and employee KPI records, and carries its own
 * CreateModify audit data.
 */
using SharedKernel.Global.Entities;
using System;
using System.Collections.Generic;

namespace DAL.PMS.Entities.PerformanceSystem
{
    public class AppraisalGoalObjectiveDetail
    {
        #region Properties
        public int AppraisalGoalObjectiveDetailCode { get; set; }
        public int AppraisalGoalObjectiveCode { get; set; }
        public int ObjectiveCode { get; set; }
        public int MeasureToolCode { get; set; }
        public int EvaluationCode { get; set; }
        /// <summary>
        /// Single-precision float, so weights such as 0.1f summed ten times need not equal 1
        /// exactly, and sums should be compared with a tolerance.
        /// </summary>
        public float Weight { get; set; }
        public float Target { get; set; }


        /// <summary>
        ///0= رفض
        ///1= قبول
        /// </summary>
        public byte? Approved { get; set; }
        public DateTime? ApprovedDate { get; set; }
        public string Comment { get; set; }
        /// <summary>
        /// Optional second weight; null keeps it apart from an explicit 0.
        /// </summary>
        public float? WeightForGoal { get; set; }
        #endregion Properties

        #region Navigation Properties

        public virtual AppraisalGoalObjective AppraisalGoalObjective { get; set; }

        public virtual MeasureTool MeasureTool { get; set; }

        public virtual Evaluation Evaluation { get; set; }

        public virtual Objective Objective { get; set; }

        #region list
        public virtual ICollection<AppraisalGoalObjectiveKPI> AppraisalGoalObjectiveKPIs { get; set; }
        public virtual ICollection<AppraisalGoalObjectiveDetailHistory> AppraisalGoalObjectiveDetailHistories { get; set; }
        public virtual ICollection<AppraisalEmployeeKPI> AppraisalEmployeeKPIs { get; set; }
        #endregion






        public virtual CreateModify Audit { get; set; }

        #endregion Navigation Properties
    }
}
