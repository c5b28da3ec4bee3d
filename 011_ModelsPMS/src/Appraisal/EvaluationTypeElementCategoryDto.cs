/*
 * Describes one element category assignment of an evaluation type to a period, with its
 * send-to-employees status and its detail rows.
 */
using SharedKernel.Global.Dto;
using SharedKernel.Global.Resource;
using System;
using System.Collections.Generic;

namespace Models.PMS.Appraisal
{
    public class EvaluationTypeElementCategoryDto : CreateModifyDto
    {
        public int? EvaluationTypeElementCategoryCode { get; set; }
        public int EvaluationTypeCode { get; set; }
        public int EvaluationPeriodCode { get; set; }
        public bool IsSentToEmployees { get; set; }
        public DateTime? SendToEmployeeDate { get; set; }
        public string EvaluationTypeName { get; set; }
        public DateTime? PeriodToDate { get; set; }
        public DateTime? PeriodFromDate { get; set; }
        /// <summary>
        /// Builds a label from the CommonRes From and To texts and both period dates as yyyy-MM-dd;
        /// a null date formats as an empty string, leaving two adjacent spaces in the label.
        /// </summary>
        public string EvaluationPeriodName
        {
            get
            {
                return CommonRes.From + " " + string.Format("{0:yyyy-MM-dd}", PeriodFromDate)
                    + " " + CommonRes.To + " " + string.Format("{0:yyyy-MM-dd}", PeriodToDate);
            }
        }

        public List<EvaluationTypeElementCategoryDetailDto> EvaluationTypeElementCategoryDetails { get; set; }
    }
}
