/*
 * Holds one KPI line of an employee's appraisal sub-evaluation, tied to a goal objective detail
 * and a KPI element. Target, maximum and minimum are required floats. Weight, Result, EvaluatedBy
 * and EvaluationData are nullable, so a row can exist before any result is recorded.
 */
using System;

namespace DAL.PMS.Entities.PerformanceSystem
{
    public class AppraisalEmployeeKPI  
    {
        public int AppraisalEmployeeKPICode { get; set; }

        public int AppraisalEmployeeSubEvaluationCode { get; set; }

        public int AppraisalGoalObjectiveDetailCode { get; set; }

        public int KPIElementCode { get; set; }

        public float Target { get; set; }

        public float Maximum { get; set; }

        public float Minimum { get; set; }

        public float? Weight { get; set; }

        public float? Result { get; set; }

        public int? EvaluatedBy { get; set; }

        public DateTime? EvaluationData { get; set; }

        public virtual KPIElement KPIElement { get; set; }
        public virtual AppraisalGoalObjectiveDetail AppraisalGoalObjectiveDetail { get; set; }
        public virtual AppraisalEmployeeSubEvaluation AppraisalEmployeeSubEvaluation { get; set; }

    }


}
