/*
 * Describes an orientation with English and Arabic names, a hiring-date start and display
 * duration, notification settings, closed and started flags, audit data, and lists of employee
 * assignments and files. Name, Arabic_Name and DisplayFromHiringDate are C# required members, so
 * every object initializer must set all three or the code does not compile.
 */
using SharedKernel.Global.Dto;
using System;
using System.Collections.Generic;

namespace Models.AdditionalHR.Orientations
{
    public class OrientationDto
    {

        public int? OrientationCode { get; set; }
        public required string Name { get; set; }
        public required string Arabic_Name { get; set; }
        public required DateTime DisplayFromHiringDate { get; set; }
        public bool SendNotifications { get; set; }
        public int? SendNotificationsAfterHour { get; set; }
        public string? Note { get; set; }
        public bool AllNewEmployee { get; set; }
        public int DurationDisplayOrientations { get; set; }
        public string DisplayFromHiringDateHijri { get; set; }

        public bool IsClosed { get; set; }

        public virtual List<EmployeeOrientationDto>? EmployeOrientations { get; set; }
        public virtual List<OrientationFileDto>? OrientationFiles { get; set; }

        public CreateModifyDto? Audit { get; set; }

        public bool IsOrientationStarted { get; set; }


    }
}
