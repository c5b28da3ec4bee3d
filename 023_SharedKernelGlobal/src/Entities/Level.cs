/*
 * Maps one level row: names, account and journal class text, and optional flags. LevelCode is a
 * byte, so codes run from 0 to 255, and Position.LevelCode uses byte? to refer to it.
 */
using System;
using System.Collections.Generic;

#nullable disable

namespace SharedKernel.Global.Entities
{
    public class Level
    {
        public byte LevelCode { get; set; }
        public string Acc { get; set; }
        public string Arabic_Name { get; set; }
        public int? CentralCode { get; set; }
        public bool? Closed { get; set; }
        /// <summary>
        /// A byte?, not a bool?, so it can hold values other than 0 and 1.
        /// </summary>
        public byte? FollowGm { get; set; }
        public bool? HideinAttendant { get; set; }
        public string JvClass { get; set; }
        public bool? LevelNotApplicableToTransportationAllowance { get; set; }
        public DateTime? MDT { get; set; }
        public bool? Manager { get; set; }
        public string Name { get; set; }
        public byte? NoSick { get; set; }
        public bool? NotApplicableToCalculateExtraHours { get; set; }
        public bool? NotApplicableToHolidayAllowanceInLevel { get; set; }
        public bool? OutOfJvHours { get; set; }
        public bool? OutofattendanceMachine { get; set; }
    }
}
