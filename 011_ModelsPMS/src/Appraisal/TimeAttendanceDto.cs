/*
 * One day of an employee's attendance: two in/out time pairs held as text, late, early and
 * leave-early minutes, permission and vacation details and the Hijri date. WorkingHour derives the
 * day's worked time from the two pairs.
 */
using System;


namespace Models.PMS.Appraisal
{
    public class TimeAttendanceDto
    {
        public DateTime Date { get; set; }
        public string AcTimeIn { get; set; }
        public string AcTimeOut { get; set; }
        public string TimeIn2 { get; set; }
        public string TimeOut2 { get; set; }
        public int? ComeLateMinutes { get; set; }
        public int? OutEarlyMinutes { get; set; }
        public int? LeaveEarlyMinutes { get; set; }
        public string Arabic_Name { get; set; }
        public string Name { get; set; }
        public string DateHijri { get; set; }
        /// <summary>
        /// Returns hours and minutes worked across both periods as the first five characters of the
        /// summed TimeSpan text. Example: AcTimeIn 07:30 and AcTimeOut 15:45 with no second period
        /// gives 08:15:00, returned as 08:15; adding a second period from 17:00 to 18:30 gives
        /// 09:45.
        /// </summary>
        public string WorkingHour
        {
            get
            {
                // Both start at zero, so a missing time contributes nothing.
                TimeSpan Time1 = new();
                TimeSpan Time2 = new();

                // Each value is read as hours before the first colon and minutes after it, with
                // seconds fixed at zero; a non-empty value without a colon or with non-numeric
                // parts throws.
                if (!string.IsNullOrEmpty(AcTimeIn))
                    Time1 = new TimeSpan(Convert.ToInt32(AcTimeIn.Split(':')[0]), Convert.ToInt32(AcTimeIn.Split(':')[1]), 0);
                if (!string.IsNullOrEmpty(AcTimeOut))
                    Time2 = new TimeSpan(Convert.ToInt32(AcTimeOut.Split(':')[0]), Convert.ToInt32(AcTimeOut.Split(':')[1]), 0);
                var TimeResult = Time2 - Time1;
                // A period with either end missing counts as zero, which discards the partial
                // difference computed above.
                if (string.IsNullOrEmpty(AcTimeIn) || string.IsNullOrEmpty(AcTimeOut))
                    TimeResult = new TimeSpan();

                // Second period time.
                TimeSpan Time3 = new();
                TimeSpan Time4 = new();

                if (!string.IsNullOrEmpty(TimeIn2))
                    Time3 = new TimeSpan(Convert.ToInt32(TimeIn2.Split(':')[0]), Convert.ToInt32(TimeIn2.Split(':')[1]), 0);
                if (!string.IsNullOrEmpty(TimeOut2))
                    Time4 = new TimeSpan(Convert.ToInt32(TimeOut2.Split(':')[0]), Convert.ToInt32(TimeOut2.Split(':')[1]), 0);
                var TimeResult2 = Time4 - Time3;
                if (string.IsNullOrEmpty(TimeIn2) || string.IsNullOrEmpty(TimeOut2))
                    TimeResult2 = new TimeSpan();

                var Result = (TimeResult + TimeResult2).ToString();
                // Only the sign of the combined total is checked, so a negative period can be
                // offset by the other one; a negative total returns an empty string.
                if (!Result.Contains("-"))
                    return Result.Substring(0, 5);
                return string.Empty;
            }
        }

        public string PermNameAr { get; set; }
        public string WorkMinutes { get; set; }
        public string PermNameEn { get; set; }
        public int? TotalMinutes { get; set; }
        public int EmployeeCode { get; set; }
        public double? ShortMinutes { get; set; }
        public int VacationCode { get; set; }
        public int Year { get; set; }
        public int Month { get; set; }
        public int TimePermissionCode { get; set; }
        public int PenaltyCode { get; set; }
    }
}
