/*
 * An evaluation period with nullable Gregorian from/to dates and their Hijri strings. It also
 * holds the months it covers, a year, a status, a step number, a notification start date and a
 * repetition rate. Two read-only properties compose display labels from localized resource strings
 * and the dates. The constructor makes the month list non-null.
 */
using SharedKernel.Global.Resource;
using System;
using System.Collections.Generic;

namespace Models.PMS.Appraisal
{
    /// <summary>
    /// مدة التقييم
    /// </summary>
    public class EvaluationPeriodDto
    {
        public int? EvaluationPeriodCode { get; set; }
        public int? EvaluationTypeCode { get; set; }
        public DateTime? PeriodFromDate { get; set; }
        public string PeriodFromDateHijri { get; set; }
        public DateTime? PeriodToDate { get; set; }
        public string PeriodToDateHijri { get; set; }

        public List<EvaluationPeriodMonthDto> EvaluationPeriodMonths { get; set; }


        public string EvaluationTypeName { get; set; }
        public int EvaluationYear { get; set; }

        /// <summary>
        /// A byte code; EvaluationPeriodStatusName checks only whether it equals 3.
        /// </summary>
        public byte Status { get; set; }

        public int StepNumber { get; set; }

        public DateTime? StartNotificationDate { get; set; }

        public double? RepetitionRate { get; set; }

        /// <summary>
        /// Builds From text, space, from-date, space, To text, space, to-date, with each date
        /// formatted as year-month-day. A null date interpolates as an empty string, leaving two
        /// adjacent spaces. Formatting follows the current culture, so that culture's calendar
        /// decides the digits shown.
        /// </summary>
        public string EvaluationPeriodName
        {
            get
            {
                return
                    CommonRes.From + " " + $@"{PeriodFromDate:yyyy-MM-dd}" + " " +
                    CommonRes.To + " " + $@"{PeriodToDate:yyyy-MM-dd}";
            }
        }

        /// <summary>
        /// Same text as EvaluationPeriodName followed by a space and a status message. Status 3
        /// selects the finished message, and any other value, including 0, selects the open
        /// message.
        /// </summary>
        public string EvaluationPeriodStatusName
        {
            get
            {
                return
                    CommonRes.From + " " + $@"{PeriodFromDate:yyyy-MM-dd}" + " " +
                    CommonRes.To + " " + $@"{PeriodToDate:yyyy-MM-dd}" + " " +
                    ((Status == 3) ? Resources.AppraisalRes.EvaluationTypeMsgFinished : Resources.AppraisalRes.EvaluationTypeMsgOpen);
            }
        }



        /// <summary>
        /// The month list starts empty, so months can be appended directly after construction.
        /// </summary>
        public EvaluationPeriodDto()
        {
            EvaluationPeriodMonths = new List<EvaluationPeriodMonthDto>();
        }
    }
}
