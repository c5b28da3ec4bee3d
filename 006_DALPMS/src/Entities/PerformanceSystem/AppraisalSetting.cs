/*
 * Root of one appraisal cycle: its evaluation, year, responsible users for KPI and competency
 * work, and a flag for approving employee KPIs. Setting details, enrolled employees, periods, goal
 * settings, employee periods and close records hang from it. Those child rows carry an
 * AppraisalSettingCode.
 */
using System.Collections.Generic;
using SharedKernel.Global.Entities;

namespace DAL.PMS.Entities.PerformanceSystem
{
    public class AppraisalSetting : IAudit
    {
        #region propeties
        public int AppraisalSettingCode { get; set; }
        public int EvaluationCode { get; set; }
        /// <summary>
        /// Plain int year with no range check here.
        /// </summary>
        public int PYear { get; set; }
        /// <summary>
        /// Both responsible-user ids are nullable, and null means no user is stored for that role.
        /// </summary>
        public int? ResponsibleKPIUserId { get; set; }
        public int? ResponsibleCompetencyUserId { get; set; }
        
        public bool ApproveEmployeesKPI { get; set; }
        
        #endregion

        #region NavigationProperties

        public virtual CreateModify Audit { get; set; }

        public virtual Evaluation Evaluation { get; set; }
        #region List
        public virtual ICollection<AppraisalSettingDetail> AppraisalSettingDetails { get; set; }

        public virtual ICollection<AppraisalSettingEmployee> AppraisalSettingEmployees { get; set; }

        public virtual ICollection<AppraisalSettingPeriod> AppraisalSettingPeriods { get; set; }

        public virtual ICollection<AppraisalGoalSetting> AppraisalGoalSettings { get; set; }

        public virtual ICollection<AppraisalEmployeeperiod> AppraisalEmployeeperiods { get; set; }
        public virtual ICollection<CloseEvaluation> CloseEvaluations { get; set; }

        #endregion
        #endregion

    }
}
