/*
 * Final-stage element row of an employee's element record: it mirrors the detail row's values and
 * approval and adds EvaluateComment. Unlike the detail row, its parent code is non-nullable.
 */
using SharedKernel.Global.Dto;

namespace Models.PMS.Appraisal
{
    public class EvaluationTypeEmployeeElementFinalDetailDto
    {
        public int? FinalDetailCode { get; set; }
        public int EvaluationTypeEmployeeElementCode { get; set; }
        public int AppraisalElementCode { get; set; }
        public int AppraisalCategoryCode { get; set; }
        public string Comment { get; set; }
        public double? ActualValue { get; set; }
        public double? NewActualValue { get; set; }
        public bool IsApproved { get; set; }
        public string EvaluateComment { get; set; }
        public int? TargetValue { get; set; }
        public string ElementName { get; set; }
        public string CategoryName { get; set; }
        public string ElementDescription { get; set; }
        public EvaluationTypeEmployeeElementDto EvaluationTypeEmployeeElement { get; set; }

    }
}
