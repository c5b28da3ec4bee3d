/*
 * Carries one employee's annual incentive calculation. It holds identifying codes, level and curve
 * labels, percentages, hiring date, time worked during the year, an optional salary, a calculated
 * value and a new value. It inherits create/modify fields from CreateModifyDto. The class can also
 * hold a list of further instances of itself, so a single object can carry a batch of rows. No
 * arithmetic happens here; every value is set by callers.
 */
using SharedKernel.Global.Dto;
using System;
using System.Collections.Generic;

namespace Models.PMS.Appraisal
{
    public class CalculationAnnualWorkIncentiveModel : CreateModifyDto
    {
        public int? CalcAnnualWorkIncentiveId { get; set; }
        public int EmployeeCode { get; set; }
        public string EmployeeName { get; set; }
        public int EvaluationTypeCode { get; set; }
        public int EvaluationPeriodCode { get; set; }
        public int AppraisallevelCode { get; set; }
        public int CurveCode { get; set; }
        public string Curvelevel { get; set; }

        public double Percentage { get; set; }
        public DateTime HiringDate { get; set; }

        public string PerformanceLevel { get; set; }

        public double IncentivePercentageForSalary { get; set; }

        public double AnnualBonusPercentage { get; set; }

        /// <summary>
        /// The only single-precision field, unlike the double-typed percentages and values around
        /// it.
        /// </summary>
        public float DurationWorkDuringYear { get; set; }
        /// <summary>
        /// Nullable, so a missing salary is distinguishable from a zero salary.
        /// </summary>
        public double? Salary { get; set; }

        public double CalculatedIncentiveValue { get; set; }
        public double NewIncentiveValue { get; set; }
        public double IncentivePercentage { get; set; }

        public int? TrackCode { get; set; }

        public bool AddRequest { get; set; }

        /// <summary>
        /// The list's element type is this same class, so instances can nest; it starts null
        /// because this type has no constructor.
        /// </summary>
        public List<CalculationAnnualWorkIncentiveModel> ListCalcAnnualWorkIncentive { get; set; }
    }
}
