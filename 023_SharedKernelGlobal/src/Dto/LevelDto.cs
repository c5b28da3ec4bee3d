/*
 * Level record keyed by a non-nullable byte LevelCode from 0 to 255, which EmployeeDto and
 * PositionDto reference through byte? fields. The remaining settings are nullable flags and codes
 * where null means not set, and nothing here reads or checks them.
 */
using System;
namespace SharedKernel.Global.Dto
{
    public class LevelDto
    {
        public byte LevelCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string Acc { get; set; }
        public byte? FollowGm { get; set; }
        public byte? NoSick { get; set; }
        public bool? Manager { get; set; }
        public bool? HideinAttendant { get; set; }
        public bool? NotApplicableToHolidayAllowanceInLevel { get; set; }
        public bool? OutofattendanceMachine { get; set; }
        public bool? NotApplicableToCalculateExtraHours { get; set; }
        public string JvClass { get; set; }
        public bool? OutOfJvHours { get; set; }
        public bool? LevelNotApplicableToTransportationAllowance { get; set; }
        public bool? Closed { get; set; }
        public DateTime? MDT { get; set; }
        public int? CentralCode { get; set; }
    }
}
