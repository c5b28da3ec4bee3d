/*
 * Stores one employee's calculated annual work incentive for an evaluation type, period and curve.
 * The row also holds the incentive percentage, work duration, salary, the calculated and new
 * values, and audit columns. It declares no navigation properties, so the codes here are plain
 * integers.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace DAL.PMS.Entities.Appraisal;

[Table("PS_APPRI_CalcAnnualWorkIncentive")]
public class CalcAnnualWorkIncentive
{
    #region properties
    [Key]
    public int CalcAnnualWorkIncentiveId { get; set; }
    public int EvaluationTypeCode { get; set; }
    public int EvaluationPeriodCode { get; set; }
    public int CurveCode { get; set; }
    public int EmployeeCode { get; set; }
    public int AppraisallevelCode { get; set; }
    public double IncentivePercentageForSalary { get; set; }
    /// <summary>
    /// Declared as float, which is single precision, while the salary and value fields are double.
    /// </summary>
    public float DurationWorkDuringYear { get; set; }
    public double Salary { get; set; }
    public double CalculatedIncentiveValue { get; set; }
    public double NewIncentiveValue { get; set; }
    public int CreatedBy { get; set; }
    public DateTime CreationDate { get; set; }
    public int? ModifiedBy { get; set; }
    public DateTime? ModificationDate { get; set; }
    public bool AddRequest { get; set; }
    #endregion
}
