/*
 * One scored element within an employee's evaluation category. It holds target and actual values,
 * the evaluator, display names, sort order, an optional weight and group and category codes. Two
 * flags mark the row as disabled or as coming from a manager.
 */
using SharedKernel.Global.Dto;

namespace Models.PMS.Appraisal
{
    public class EmployeeEvaluationItemDto : CreateModifyHijriDto
    {
        /// <summary>
        /// Nullable, so a new item can be represented before it has a code.
        /// </summary>
        public int? EmployeeEvaluationItemCode { get; set; }

        public int EmployeeEvaluationCategoryCode { get; set; }

        public int AppraisalElementCode { get; set; }

        public double TargetValue { get; set; }

        public double ActualValue { get; set; }

        public int EvaluatedByEmpCode { get; set; }

        public string AppraisalElementName { get; set; }
        public string AppraisalCategoryName { get; set; }
        public string AppraisalElementDescName { get; set; }

        public int SortNumber { get; set; }

        /// <summary>
        /// Nullable, which separates an element with no weight from one weighted zero.
        /// </summary>
        public double? ElementWeight { get; set; }

        public int AppraisalElementGroupCode { get; set; }

        public int AppraisalCategoryCode { get; set; }

        public bool IsDisable { get; set; }

        public bool IsFromManger { get; set; }

    }
}
