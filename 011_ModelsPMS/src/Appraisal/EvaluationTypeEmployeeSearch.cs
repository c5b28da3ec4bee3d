/*
 * Search input that extends QuickSearchDto with optional record, type, period, employee and user
 * codes plus an isFromFinal flag.
 */
using SharedKernel.Global.Dto;

namespace Models.PMS.Appraisal
{
    public class EvaluationTypeEmployeeSearch: QuickSearchDto
    {
        public int? Id { get; set; }

        public int? EvaluationTypeCode { get; set; }

        public int? EvaluationPeriodCode { get; set; }

        public int? EmployeeId { get; set; }

        public bool isFromFinal { get; set; }
        public int? UserCode { get; set; }
    }
}
