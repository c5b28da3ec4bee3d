/*
 * A department-level appraisal element configuration. It holds a department, section, position,
 * category, evaluation type and period, a list of detail rows, optional lists of section and
 * position codes, an element type code and counters for two element kinds. Create/modify fields
 * with Hijri dates come from CreateModifyHijriDto.
 */
using SharedKernel.Global.Dto;
using System.Collections.Generic;

namespace Models.PMS.Appraisal
{
    public class DepartmentAppraisalElementDto : CreateModifyHijriDto
    {
        public int DepartmentAppraisalElementCode { get; set; }

        public string DepartmentCode { get; set; }

        public string SectionCode { get; set; }

        public string PositionCode { get; set; }

        public int AppraisalCategoryCode { get; set; }

        public int EvaluationTypeCode { get; set; }

        public int EvaluationPeriodCode { get; set; }

        public List<DepartmentAppraisalElementDetailDto> DepartmentAppraisalElementDetails { get; set; }

        /// <summary>
        /// The plural code lists sit beside the single SectionCode and PositionCode. The
        /// constructor does not initialise them, so they remain null until assigned.
        /// </summary>
        public List<string> SectionCodesList { get; set; }

        public List<string> PositionCodesList { get; set; }

        public int ElementTypeCode { get; set; }

        public int KpiElementsCount { get; set; }

        public int CompetencyElementsCount { get; set; }


        /// <summary>
        /// Only the detail list is created up front, so callers can add detail rows straight away
        /// without a null check. Replacing it with null through the setter is still possible.
        /// </summary>
        public DepartmentAppraisalElementDto()
        {
            DepartmentAppraisalElementDetails = new List<DepartmentAppraisalElementDetailDto>();
        }
    }
}
