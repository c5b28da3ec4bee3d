/*
 * Links one employee to one orientation by their codes and tracks completion (Closed, ClosedDate),
 * the employee's note, the last reminder time and a from/to display date pair. Its Orientation is
 * an OrientationDto, and that type's EmployeOrientations list holds this type, so the two can nest
 * inside each other.
 */
using SharedKernel.Global.Dto;
using System;

namespace Models.AdditionalHR.Orientations
{
    public class EmployeeOrientationDto
    {
        public int? EmployeOrientationCode { get; set; }

        public int OrientationCode { get; set; }
        public int EmployeCode { get; set; }
        /// <summary>
        /// تحديد العنصر على انه مكتمل
        /// </summary>
        public bool Closed { get; set; }

        public DateTime? ClosedDate { get; set; }
        public string EmployeNote { get; set; }
        public DateTime? LastRemindTime { get; set; }

        public DateTime? DisplayOrientationFromDate { get; set; }
        public DateTime? DisplayOrientationToDate { get; set; }

        public virtual OrientationDto Orientation { get; set; }

        public string EmployeeName { get; set; }

       
        public bool IsSelected { get; set; }

        public DateTime? HiringDate { get; set; }

        public string SectionName { get; set; }








    }
}
