/*
 * Carries one employee's annual increase figures, including salary, bonus percentage and the bonus
 * and salary values derived from them. It also inherits the fields of CreateModifyDto. It holds
 * fields only: nothing here computes CalculatedBonusValue, NewBonusValue or SalaryAfterBonus, so
 * they keep whatever value the caller sets.
 */
using SharedKernel.Global.Dto;

namespace Models.PMS.Appraisal
{
    public class CalculatingAnnualIncreaseModel : CreateModifyDto
    {
        /// <summary>
        /// Nullable, so an instance can exist without an id.
        /// </summary>
        public int? CalculatingAnnualIncreaseId { get; set; }
        public int EvaluationTypeCode { get; set; }
        public int EvaluationPeriodCode { get; set; }
        public int CurveCode { get; set; }
        public int EmployeeCode { get; set; }
        public int AppraisallevelCode { get; set; }
        public double AnnualBonusPercentage { get; set; }
        /// <summary>
        /// This is a float, while the other money and percentage figures are doubles.
        /// </summary>
        public float DurationWorkDuringYear { get; set; }
        public double Salary { get; set; }
        public double CalculatedBonusValue { get; set; }
        public double NewBonusValue { get; set; }
        public double SalaryAfterBonus { get; set; }
        public bool AddRequest { get; set; }
    }
}
