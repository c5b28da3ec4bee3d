/*
 * Shapes for adding an appraisal period: a header with names, a byte priority, audit data and its
 * detail rows, plus a code-and-name pair for the setting's details.
 */
using SharedKernel.Global.Dto;
using System.Collections.Generic;

namespace Models.PMS.PerformanceSystem
{
    public class AppraisalSettingDetailsForSavePeriodDto
    {
        public int AppraisalSettingDetailCode { get; set; }
        public string SubEvaluationName { get; set; }
    }

    public class AppraisalSettingPeriodAddDto
    {
        public int AppraisalSettingCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public byte Priority { get; set; }
        public virtual CreateModifyDto Audit { get; set; }
        /// <summary>
        /// Each row names its setting detail by AppraisalSettingDetailCode.
        /// </summary>
        public virtual List<AppraisalSettingPeriodDetailDto> AppraisalSettingPeriodDetails { get; set; }
    }
}
