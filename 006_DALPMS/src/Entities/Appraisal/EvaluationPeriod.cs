/*
 * A dated period of an EvaluationType, with Gregorian and Hijri from and to dates, a Status byte,
 * a StepNumber, and an optional notification start and repetition rate. It is the parent of the
 * period's months, employee evaluations, element-category setups and employee-element records,
 * each of which carries EvaluationPeriodCode.
 */
using System;
using System.Collections.Generic;

namespace DAL.PMS.Entities.Appraisal
{
    public class EvaluationPeriod
    {

        public int EvaluationPeriodCode { get; set; }
        public int EvaluationTypeCode { get; set; }
        public DateTime PeriodFromDate { get; set; }
        public DateTime PeriodToDate { get; set; }
        /// <summary>
        /// The Hijri dates are separate strings; nothing in this class derives them from the
        /// DateTime values.
        /// </summary>
        public string PeriodFromDateHijri { get; set; }
        public string PeriodToDateHijri { get; set; }
        /// <summary>
        /// {Opened,Closed}
        /// </summary>
        public byte Status { get; set; }
        public int StepNumber { get; set; }
        /// <summary>
        /// Both fields are nullable, so a period may have no notification start date and no
        /// repetition rate.
        /// </summary>
        public DateTime? StartNotificationDate { get; set; }
        public double? RepetitionRate { get; set; }

        /*Navigator*/
        public virtual EvaluationType EvaluationType { get; set; }
        public virtual ICollection<EvaluationPeriodMonth> EvaluationPeriodMonths { get; set; }
        public virtual ICollection<EmployeeEvaluation> EmployeeEvaluations { get; set; }
        public virtual ICollection<EvaluationTypeElementCategory> EvaluationTypeElementCategorys { get; set; }
        public virtual ICollection<EvaluationTypeEmployeeElement> EvaluationTypeEmployeeElements { get; set; }
       
    }
}
