/*
 * A non-nullable from/to date range tagged with a date type, a step number and an evaluation type
 * code; it is a plain data holder.
 */
using System;

namespace Models.PMS.Appraisal
{
    public class EvaluationRepeatDatesDto
    {
        public int EvaluationRepeatDateCode { get; set; }

        public DateTime FromDate { get; set; }

        public DateTime ToDate { get; set; }

        public int DateType { get; set; }

        public int StepNumber { get; set; }

        public int EvaluationTypeCode { get; set; }

    }
}
