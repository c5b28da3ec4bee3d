/*
 * A curve applied to one evaluation type and period. It holds the curve code, a status and the
 * per-employee detail rows, plus audit fields from CreateModifyDto.
 */
using SharedKernel.Global.Dto;
using System.Collections.Generic;

namespace Models.PMS.Appraisal
{
    public class EmployeeEvaluationCurveDto : CreateModifyDto
    {
        /// <summary>
        /// The detail list is created here, so a new curve can have rows added without a null
        /// check.
        /// </summary>
        public EmployeeEvaluationCurveDto()
        {
            EmployeeEvaluationCurveDetails = new List<EmployeeEvaluationCurveDetailsDto>();
        }

        /// <summary>
        /// Nullable, so an unsaved curve can exist without a code.
        /// </summary>
        public int? EmployeeEvaluationCurveCode { get; set; }

        public int EvaluationTypeCode { get; set; }
        public int EvaluationPeriodCode { get; set; }
        public int CurveCode { get; set; }
        public int CurveStatus { get; set; }
        public List<EmployeeEvaluationCurveDetailsDto> EmployeeEvaluationCurveDetails { get; set; }
    }
}
