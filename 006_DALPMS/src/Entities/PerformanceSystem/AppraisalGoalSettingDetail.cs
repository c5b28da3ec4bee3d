/*
 * Places one company goal in a goal-setting round, with its goal type, measure tool, evaluation,
 * float weight and target. It fans out to responsible managers and to department objectives. Each
 * AppraisalGoalObjective carries an AppraisalGoalSettingDetailCode for this line.
 */
using System.Collections.Generic;
using SharedKernel.Global.Entities;

namespace DAL.PMS.Entities.PerformanceSystem
{
    public class AppraisalGoalSettingDetail
    {
        #region Properties
        public int AppraisalGoalSettingDetailCode { get; set; }

        public int AppraisalGoalSettingCode { get; set; }

        public int CompanyGoalCode { get; set; }

        public int GoalTypeCode { get; set; }

        public int MeasureToolCode { get; set; }

        /// <summary>
        /// Weight and Target are stored as given, and no range or total across details is checked
        /// in this class.
        /// </summary>
        public float Weight { get; set; }

        public float Target { get; set; }

        public int EvaluationCode { get; set; }


        #endregion Properties
        #region Navigation Properties

        public virtual AppraisalGoalSetting AppraisalGoalSetting { get; set; }

        public virtual CompanyGoal CompanyGoal { get; set; }

        public virtual GoalType GoalType { get; set; }

        public virtual MeasureTool MeasureTool { get; set; }
        public virtual Evaluation Evaluation { get; set; }
        public virtual ICollection<AppraisalGoalSettingResponsible> AppraisalGoalSettingResponsibles { get; set; }
        public virtual ICollection<AppraisalGoalObjective> AppraisalGoalObjectives { get; set; }

        #endregion Navigation Properties
    }
}
