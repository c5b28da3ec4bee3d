using System;

namespace DAL.PMS.Entities.Appraisal
{
    /// <summary>
    /// A from and to date range with an integer DateType and a StepNumber, attached to an
    /// EvaluationType.
    /// </summary>
    public class EvaluationRepeatDates
    {
        public int EvaluationRepeatDateCode { get; set; }
        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }
        public int DateType { get; set; }
        public int StepNumber { get; set; }
        
        /*Navigator*/

        public int EvaluationTypeCode { get; set; }
        public virtual EvaluationType EvaluationType { get; set; }
    }
}
