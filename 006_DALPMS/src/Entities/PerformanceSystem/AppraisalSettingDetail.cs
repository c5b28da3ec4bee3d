/*
 * Configures one sub-evaluation within an appraisal cycle. It sets how the score splits between
 * KPI and competency, which report and competency track apply, and an employee filter string. It
 * also records whether competency settings were submitted and when. It owns approvals, period
 * windows, competency settings and questions.
 */
using System;
using System.Collections.Generic;
using SharedKernel.Global.Entities;

namespace DAL.PMS.Entities.PerformanceSystem
{
    public class AppraisalSettingDetail
    {
        #region propeties

        public int AppraisalSettingDetailCode { get; set; }

        public int AppraisalSettingCode { get; set; }

        public int SubEvaluationCode { get; set; }
        /// <summary>
        /// Two float percentages with no check here; for example 60 and 40 add to 100, but nothing
        /// stops 70 and 40.
        /// </summary>
        public float KPIPercentage { get; set; }
        public float CompetencyPercentage { get; set; }
        public int ReportCode { get; set; }

        /// <summary>
        /// Nullable track code; the CompetencyTrack navigation has the type EvaluationTrack.
        /// </summary>
        public int? CompetencyTrackCode { get; set; }

        public string EmployeeFilter { get; set; }

        public bool SubmitCompetencySetting { get; set; }
        /// <summary>
        /// Nullable, and set independently of the SubmitCompetencySetting flag.
        /// </summary>
        public DateTime? SubmitCompetencySettingDate { get; set; }

        #endregion

        #region NavigationProperties

        public virtual AppraisalSetting AppraisalSetting { get; set; }
        public virtual SubEvaluation SubEvaluation { get; set; }
        public virtual EvaluationTrack CompetencyTrack { get; set; }
        #region List
        public virtual ICollection<CompetencyApproval> CompetencyApprovals { get; set; }
        public virtual ICollection<AppraisalSettingPeriodDetail> AppraisalSettingPeriodDetails { get; set; }
        public virtual ICollection<CompetencySetting> AppraisalCompetencySettings { get; set; }
        public virtual ICollection<AppraisalSettingDetailQuestion> AppraisalSettingDetailQuestions { get; set; }


        #endregion

        #endregion
    }
}
