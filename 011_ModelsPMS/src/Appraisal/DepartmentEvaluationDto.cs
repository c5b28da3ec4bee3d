/*
 * A department's evaluation setup for one evaluation type and period, optionally narrowed by
 * section and position. It holds its per-category entries as a list and inherits Hijri-aware
 * create/modify fields.
 */
using SharedKernel.Global.Dto;
using System.Collections.Generic;

namespace Models.PMS.Appraisal
{
    public class DepartmentEvaluationDto : CreateModifyHijriDto
    {
        /// <summary>
        /// Nullable, so an unsaved setup can be represented without a code.
        /// </summary>
        public int? DepartmentEvaluationCode { get; set; }

        public string DepartmentCode { get; set; }

        public int EvaluationTypeCode { get; set; }

        public string EvaluationTypeName { get; set; }

        public int EvaluationPeriodCode { get; set; }

        public string SectionCode { get; set; }

        public string PositionCode { get; set; }

        public List<DepartmentEvaluationCategoryDto> DepartmentEvaluationCategories { get; set; }

        /// <summary>
        /// The category list starts empty rather than null, so code that enumerates or adds to it
        /// works on a freshly created object.
        /// </summary>
        public DepartmentEvaluationDto()
        {
            DepartmentEvaluationCategories = new List<DepartmentEvaluationCategoryDto>();
        }
    }
}
