/*
 * Tracks one employee's competency approval for a setting detail and period along an evaluation
 * track. It counts the evaluators who submitted and holds status and employee-opinion state.
 * Signature rows below hold the approval steps.
 */
using System;
using System.Collections.Generic;
using SharedKernel.Global.Entities;

namespace DAL.PMS.Entities.PerformanceSystem
{
    public class CompetencyApproval : IAudit
    {
        #region Properties
        public int CompetencyApprovalCode { get; set; }

        public int AppraisalSettingDetailCode { get; set; }

        public int AppraisalSettingPeriodCode { get; set; }

        public int EmployeeCode { get; set; }

        /// <summary>
        /// A plain counter; no upper bound tied to the track is checked here.
        /// </summary>
        public int CountEvaluatorSubmited { get; set; }

        public int TrackCode { get; set; }

        /// <summary>
        /// Non-nullable bytes default to 0, so a new record starts at status 0. OpinionDate stays
        /// null until it is set.
        /// </summary>
        public byte Status { get; set; }
        public byte EmpOpinionStatus { get; set; }
        public DateTime? OpinionDate { get; set; }

        

        #endregion
        #region NavigationProperties

        public virtual CreateModify Audit { get; set; }

        public virtual EvaluationTrack EvaluationTrack { get; set; }

        public virtual Employee Employee { get; set; }

        public virtual AppraisalSettingDetail AppraisalSettingDetail { get; set; }

        public virtual AppraisalSettingPeriod AppraisalSettingPeriod { get; set; }

        #region List
        public virtual ICollection<CompetencyApprovalSignature> CompetencyApprovalSignatures { get; set; }


        #endregion



        #endregion
    }
}
