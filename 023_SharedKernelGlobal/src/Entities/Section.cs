/*
 * Maps one section row with names, headcount budgets and actuals, a cost center and managers, and
 * lists its employees in Employees. It refers to its department both through the DepartmentCode
 * string and through the Department navigation. These are separate members, and nothing in this
 * class keeps them in step.
 */
using System;
using System.Collections.Generic;

#nullable disable

namespace SharedKernel.Global.Entities
{
    public class Section
    {
        public string SectionCode { get; set; }
        /// <summary>
        /// Counts here are int?, while Position uses short? for the same Actual and Budget names.
        /// </summary>
        public int? Actual { get; set; }
        public double? ActualForeigner { get; set; }
        public double? ActualLocal { get; set; }
        public int? ActualManager { get; set; }
        public int? ActualNormal { get; set; }
        public bool? AllowedCreditHours { get; set; }
        public string Arabic_Name { get; set; }
        public int? Budget { get; set; }
        public double? BudgetForeigner { get; set; }
        public double? BudgetLocal { get; set; }
        public int? BudgetManager { get; set; }
        public int? BudgetNormal { get; set; }
        public int? Cagual_Actual { get; set; }
        public bool? Closed { get; set; }
        public string CostCenter { get; set; }
        public string DepartmentCode { get; set; }
        public int? FPCode { get; set; }
        public DateTime? LastTimeCheckDate { get; set; }
        public int? ManagerCode { get; set; }
        public int? ManagerCode2 { get; set; }
        public int? MandatoryLocation { get; set; }
        public string Name { get; set; }
        public int? OccupancyTypeCode { get; set; }
        public string TempSort { get; set; }
        public string WDName { get; set; }

        public virtual ICollection<Employee> Employees { get; set; }
        public virtual Department Department { get; set; }
    }
}
