/*
 * Holds one employee's attendance points for a given Year and Month under an evaluation type and
 * period. It includes exemption flag and count, a category id, a monthly count, default points,
 * notes, and audit fields in Gregorian and Hijri form.
 */
using System;

namespace DAL.PMS.Entities.Appraisal
{
    public class TimeAttendanceEvaluation
    {
        public int TimeAttendanceEvaluationCode { get; set; }
        public int Year { get; set; }
        public int Month { get; set; }
        public int EmployeeCode { get; set; }
        public int EvaluationTypeCode { get; set; }
        public int EvaluationPeriodCode { get; set; }
        /// <summary>
        /// Points and DefaultPoints are stored separately, so a row keeps both its actual and
        /// default point values.
        /// </summary>
        public double Points { get; set; }
        public bool Exemption { get; set; }
        public string Notes { get; set; }
        public int CategoryId { get; set; }
        public int CountInMonth { get; set; }
        public int ExemptionCount { get; set; }
        public double DefaultPoints { get; set; }
        public int CreatedBy { get; set; }
        public DateTime CreationDate { get; set; }
        public string CreationDateHijri { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModificationDate { get; set; }
        public string ModificationDateHijri { get; set; }
    }
}
