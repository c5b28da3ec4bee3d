/*
 * Row for listing employees under an appraisal setting: the codes and flags of
 * AppraisalSettingEmployeeDto, plus display names for sub-evaluation, employee, organisation
 * units, position and manager, and a duplicate marker.
 */
using System;

namespace Models.PMS.PerformanceSystem
{
    public class AppraisalSettingEmployeeFilterDto
    {
        public int AppraisalSettingCode { get; set; }
        public int SubEvaluationCode { get; set; }
        public string SubEvaluationName { get; set; }

        public int EmployeeCode { get; set; }
        public string EmployeeName { get; set; }
        public string DivisionName { get; set; }
        public string DepartmentName { get; set; }
        public string SectionName { get; set; }
        public string PositionName { get; set; }
        /// <summary>
        /// Nullable, so an employee without a hiring date still fits a row.
        /// </summary>
        public DateTime? HiringDate { get; set; }
        public string ManagerName { get; set; }
        public byte SubjectToEvaluate { get; set; }
        public string Reason { get; set; }
        public bool IsDuplicated { get; set; }
    }
}
