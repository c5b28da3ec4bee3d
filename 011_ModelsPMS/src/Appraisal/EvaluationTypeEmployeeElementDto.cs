/*
 * Tracks one employee's element record for an evaluation type and period through its stages: sent
 * to the manager, approval, final send to the employee, evaluation and final evaluation, each with
 * a flag, a date and user or type codes. Two computed properties derive a display label and
 * whether the employee may still give an opinion. Detail and final-detail rows hang off it.
 */
using SharedKernel.Global.Dto;
using SharedKernel.Global.Resource;
using System;
using System.Collections.Generic;

namespace Models.PMS.Appraisal
{
    public class EvaluationTypeEmployeeElementDto : CreateModifyDto
    {
        public int? EvaluationTypeEmployeeElementCode { get; set; }
        public int EvaluationTypeCode { get; set; }
        public int EvaluationPeriodCode { get; set; }
        public int EmployeeCode { get; set; }
        public bool IsSentToManger { get; set; }
        public DateTime? SendToMangerDate { get; set; }
        public int ApprovedByTypeCode { get; set; }
        public int? ApprovedByUserCode { get; set; }
        public bool IsFinalSentToEmployee { get; set; }
        public DateTime? FinalSentToEmployeeDate { get; set; }
        public bool IsEvaluated { get; set; }
        public DateTime? EvaluatedDate { get; set; }
        public int? EvaluatedByUserCode { get; set; }
        public int? EvaluateApprovedByTypeCode { get; set; }
        public int? EvaluateApprovedByUserCode { get; set; }
        public bool IsFinalEvaluated { get; set; }
        public DateTime? FinalEvaluateDate { get; set; }
        public string EvaluationTypeName { get; set; }
        public DateTime? PeriodToDate { get; set; }
        public DateTime? PeriodFromDate { get; set; }
        public int? NumDaysAllowedForEmpOpinionEvaluation { get; set; }
        /// <summary>
        /// True only when both NumDaysAllowedForEmpOpinionEvaluation and EvaluatedDate are set and
        /// the evaluated date plus that many days, compared by calendar date, is on or after
        /// today's local date; otherwise false. Example: evaluated on day D with 3 days allowed, it
        /// stays true through D+3 at any time of day and turns false on D+4.
        /// </summary>
        public bool EmpCanOpinionEvaluation
                {
            get
             {
                if (NumDaysAllowedForEmpOpinionEvaluation != null)
                     {
                    if (EvaluatedDate != null)
                    {
                        return ((DateTime)EvaluatedDate).AddDays((double)NumDaysAllowedForEmpOpinionEvaluation).Date >=
                        DateTime.Now.Date;
                    }
                }
                return false;
               }

         }     
        /// <summary>
        /// Same From/To label format as the element category DTO; null dates format as empty text.
        /// </summary>
        public string EvaluationPeriodName
        {
            get
            {
                return CommonRes.From + " " + string.Format("{0:yyyy-MM-dd}", PeriodFromDate)
                  + " " + CommonRes.To + " " + string.Format("{0:yyyy-MM-dd}", PeriodToDate);
            }
        }
        public string EmployeeName { get; set; }
        public List<EvaluationTypeEmployeeElementDetailDto> EvaluationTypeEmployeeElementDetails { get; set; }
        public List<EvaluationTypeEmployeeElementFinalDetailDto> EvaluationTypeEmployeeElementFinalDetails { get; set; }
    }
}
