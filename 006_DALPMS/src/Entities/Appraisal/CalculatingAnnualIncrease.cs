/*
 * Stores one employee's calculated annual bonus for an evaluation type, period and curve. The
 * bonus percentage, work duration, salary, calculated and new bonus, and salary after the bonus
 * are all kept on the row itself. Like CalcAnnualWorkIncentive, it has no navigation properties.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace DAL.PMS.Entities.Appraisal;

[Table("PS_APPRI_CalculatingAnnualIncrease")]
public class CalculatingAnnualIncrease
{
    #region properties
    [Key]
    public int CalculatingAnnualIncreaseId { get; set; }
    public int EvaluationTypeCode { get; set; }
    public int EvaluationPeriodCode { get; set; }
    public int CurveCode { get; set; }
    public int EmployeeCode { get; set; }
    public int AppraisallevelCode { get; set; }
    /// <summary>
    /// Non-nullable here although Appraisallevel's value is nullable. It is stored on each row, so
    /// later edits to the level leave it as written.
    /// </summary>
    public double AnnualBonusPercentage { get; set; }
    public float DurationWorkDuringYear { get; set; }
    public double Salary { get; set; }
    public double CalculatedBonusValue { get; set; }
    public double NewBonusValue { get; set; }
    public double SalaryAfterBonus { get; set; }
    public int CreatedBy { get; set; }
    public DateTime CreationDate { get; set; }
    public int? ModifiedBy { get; set; }
    public DateTime? ModificationDate { get; set; }
    public bool AddRequest { get; set; }
    #endregion
}
