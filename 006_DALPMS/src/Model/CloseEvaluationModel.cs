/*
 * Carries one employee's evaluation close-out data: identifying codes, display names, percentages,
 * and who closed it and when. It has properties only, with no logic.
 */
using System;

namespace DAL.PMS.Model
{
    public class CloseEvaluationModel
    {

        public int AppraisalSettingCode { get; set; }
        public int AppraisalEmployeeperiodCode { get; set; }
        public int AppraisalSettingPeriodCode { get; set; }
        public int EmployeeCode { get; set; }
        public string EmployeeName { get; set; }
        public int SubEvaluationCode { get; set; }
        public string PositionName { get; set; }
        public string DepartmentName { get; set; }
        /// <summary>
        /// Held as a string while the two component percentages are doubles, so nothing here
        /// computes it from them.
        /// </summary>
        public string TotalPercentage { get; set; }
        public double KPIPercentage { get; set; }
        public double CompetencyPercentage { get; set; }
        public int CloseBy { get; set; }
        public DateTime CloseDate { get; set; }
    }
}
