/*
 * Describes one course plan session by its date and a from and to time of day, held as TimeSpans,
 * with audit data, the plan's list view and its attendance records.
 */
using SharedKernel.Global.Dto;
using System;
using System.Collections.Generic;

namespace Models.Training
{
    public class CoursePlanSessionDto
    {
        public int? CoursePlanSessionCode { get; set; }
        public int CoursePlanCode { get; set; }
        public DateTime SessionDate{ get; set; }
        public TimeSpan FromTime { get; set; }
        public TimeSpan ToTime { get; set; }


        public CreateModifyDto Audit { get; set; }
        public CoursePlanListDto CoursePlan { get; set; }
        public ICollection<CoursePlanSessionAttendanceDto> CoursePlanSessionAttendances { get; set; }
    }
}
