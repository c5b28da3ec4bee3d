/*
 * Has the same members as OrientationDto, but Name, Arabic_Name and DisplayFromHiringDate are not
 * marked required, so an instance can be created without setting them. It carries the
 * orientation's English and Arabic names, its display and notification settings, audit data, and
 * the lists of employee assignments and files.
 */
using SharedKernel.Global.Dto;
using System;
using System.Collections.Generic;

namespace Models.AdditionalHR.Orientations
{
    public class OrientationCustomDto
    {

        public int? OrientationCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public DateTime DisplayFromHiringDate { get; set; }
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
