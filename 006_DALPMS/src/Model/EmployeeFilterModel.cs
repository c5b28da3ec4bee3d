/*
 * Carries one employee row for filtering: division, department, section and position names and
 * codes, hiring date, manager code and name, and sex. Every field except EmployeeCode is nullable,
 * so a row with only partial organization data can still be held.
 */
using System;

namespace DAL.PMS.Model
{
    public class EmployeeFilterModel
    {
        public int EmployeeCode { get; set; }
        public string? EmployeeName { get; set; }
        public string? DivisionName { get; set; }
        public string? DepartmentName { get; set; }
        public string? SectionName { get; set; }
        public string? PositionName { get; set; }

        public string? PositionCode { get; set; }
        public string? DivisionCode { get; set; }
        public string? DepartmentCode { get; set; }
        public string? SectionCode { get; set; }
        public DateTime? HiringDate { get; set; }

        public int? ManagerCode { get; set; }

        public string? DirectManagerName { get; set; }
        public bool? Sex { get; set; }
    }
}
