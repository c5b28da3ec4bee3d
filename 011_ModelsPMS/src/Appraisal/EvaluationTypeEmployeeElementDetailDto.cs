/*
 * One element row in an employee's element record, holding approval, comment, display names,
 * optional target and both a current and a new actual value. Both codes are nullable, so a row can
 * be built without them.
 */
using SharedKernel.Global.Dto;

namespace Models.PMS.Appraisal
{
    public class EvaluationTypeEmployeeElementDetailDto
    {
        public int? EvaluationTypeEmployeeElementDetailCode { get; set; }
        public int? EvaluationTypeEmployeeElementCode { get; set; }
        public int AppraisalElementCode { get; set; }
        public int AppraisalCategoryCode { get; set; }
        public bool IsApproved { get; set; }
        public string Comment { get; set; }
        public string ElementName { get; set; }
        public string CategoryName { get; set; }
        public string ElementDescription { get; set; }
        public int? TargetValue { get; set; }
        public double? ActualValue { get; set; }
        public double? NewActualValue { get; set; }
        public EvaluationTypeEmployeeElementDto EvaluationTypeEmployeeElement { get; set; }

    }
}
