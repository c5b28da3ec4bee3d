/*
 * Section record with budget and actual figures, managers and organisational links, sitting
 * between DepartmentDto above and EmployeeDto below.
 */
using System;
using System.Collections.Generic;
namespace SharedKernel.Global.Dto
{
    public class SectionDto
    {
        public string SectionCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string DepartmentCode { get; set; }
        public string CostCenter { get; set; }
        /// <summary>
        /// Budget and Actual, with their Manager and Normal splits, are int?, while BudgetLocal and
        /// the related figures are double?. Nothing keeps the parts consistent with the totals.
        /// </summary>
        public int? Budget { get; set; }
        public int? Actual { get; set; }
        public int? Cagual_Actual { get; set; }
        public bool? Closed { get; set; }
        public int? ActualManager { get; set; }
        public int? ActualNormal { get; set; }
        public string TempSort { get; set; }
        public int? MandatoryLocation { get; set; }
        public int? BudgetManager { get; set; }
        public int? BudgetNormal { get; set; }
        public int? ManagerCode { get; set; }
        public DateTime? LastTimeCheckDate { get; set; }
        public bool? AllowedCreditHours { get; set; }
        public int? OccupancyTypeCode { get; set; }

        public double? BudgetLocal { get; set; }
        public double? BudgetForeigner { get; set; }
        public double? ActualLocal { get; set; }
        public double? ActualForeigner { get; set; }
        public int? FPCode { get; set; }

        public string WDName { get; set; }
        /// <summary>
        /// Stored directly even though Department.DivisionCode also holds a division code; nothing
        /// keeps the two equal.
        /// </summary>
        public string DivisionCode { get; set; }
        public int? ManagerCode2 { get; set; }
        public virtual DepartmentDto Department { get; set; }
        /// <summary>
        /// Each EmployeeDto can point back here through Section, so a filled graph contains cycles.
        /// </summary>
        public virtual ICollection<EmployeeDto> Employees { get; set; }
    }
}
