/*
 * Maps one HR status with English and Arabic names and flags. IsTerminated is a plain bool and
 * always has a value, while TerminatedProcedure and the other flags are bool? and may be null.
 * HRActive is a byte?, not a bool.
 */
using System;
using System.Collections.Generic;

#nullable disable

namespace SharedKernel.Global.Entities
{
    public class HRStatus
    {
        public int HRStatusCode { get; set; }
        public string Arabic_Name { get; set; }
        public byte? HRActive { get; set; }
        public bool IsTerminated { get; set; }
        public string Name { get; set; }
        public bool? OutOfAttendanceMachine { get; set; }
        public bool? OutOfAttendanceSystem { get; set; }
        public bool? OutOfCount { get; set; }
        public int? PayStatusCode { get; set; }
        public int? StatusProcedureCode { get; set; }
        public bool? TerminatedProcedure { get; set; }
    }
}
