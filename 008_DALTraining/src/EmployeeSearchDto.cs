/*
 * Holds employee search criteria as plain properties with no logic of its own; every member except
 * IsQuickSearch is nullable, so an unset criterion reads as null while IsQuickSearch reads as
 * false.
 */
using System.Collections.Generic;

namespace DAL.Training
{
    public class EmployeeSearchDto
    {
        public int? EmpCode { get; set; }
        public string? Name { get; set; }
        public string? Arabic_Name { get; set; }

        /// <summary>
        /// Division, department and section appear both as lists here and as single Srch strings
        /// below, and nothing in this type keeps the two in step.
        /// </summary>
        public List<string>? DivisionCode { get; set; }
        public List<string>? DepartmentCode { get; set; }
        public List<string>? SectionCode { get; set; }

        public List<int>? UserEmployees { get; set; }
        public List<int>? UserEmployeesFullOption { get; set; }

        public string? SrchDivisionCode { get; set; }
        public string? SrchDepartmentCode { get; set; }
        public string? SrchSectionCode { get; set; }

        /// <summary>
        /// Byte location codes limit each value to 0 through 255.
        /// </summary>
        public List<byte>? SrchUserLocations { get; set; }
        public byte? LocationCode { get; set; }

        public int? SrchGeneralTypeCode { get; set; }
        public string? SrchQuickSearch { get; set; }
        public bool IsQuickSearch { get; set; }

        public string? Org4 { get; set; }
        public string? Org5 { get; set; }
        public string? Org6 { get; set; }
        public string? Org7 { get; set; }
        public string? Org8 { get; set; }
        public string? Org9 { get; set; }

        public List<byte>? LocationCodeList { get; set; }
    }
}
