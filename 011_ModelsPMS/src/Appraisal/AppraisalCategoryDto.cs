/*
 * Describes an appraisal category with its names, calculation settings, element-count and
 * target-value limits, and the category types attached to it. The constructor starts that type
 * list empty, so callers can add to it directly.
 */
using System.Collections.Generic;

namespace Models.PMS.Appraisal
{
    public class AppraisalCategoryDto : SharedKernel.Global.Dto.CreateModifyHijriDto
    {
        public AppraisalCategoryDto()
        {
            AppraisalCategoryTypes = new List<AppraisalCategoryTypeDto>();
        }
        /// <summary>
        /// Nullable, unlike the integer key fields in the child type rows.
        /// </summary>
        public int? AppraisalCategoryCode { get; set; }
        public string Arabic_Name { get; set; }
        public string Name { get; set; }
        public bool IsCalculated { get; set; }
        public short? CalculationMethodCode { get; set; }
        public int? AppraisalGrade { get; set; }


        public double? MinPerformanceIndicatorElements { get; set; }
        public double? MinCompetencyElements { get; set; }
        public byte CategoryNature { get; set; }
        public string CalculationMethodName { get; set; }

        public bool ForManagers { get; set; }
        public int? MinElementsCount { get; set; }
        public int? MaxElementsCount { get; set; }
        /// <summary>
        /// Each entry's AppraisalCategoryCode refers back to this category's code.
        /// </summary>
        public List<AppraisalCategoryTypeDto> AppraisalCategoryTypes { get; set; }
        public double? MaxTargetValueElement { get; set; }
        public double? MinTargetValueElement { get; set; }
    }
}
