/*
 * Top of the DTO hierarchy of divisions, departments, sections and employees: Departments holds
 * DepartmentDto items, each of which can point back here through Division.
 */
using System.Collections.Generic;
namespace SharedKernel.Global.Dto
{
    public class DivisionDto
    {
        public string DivisionCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public bool? Closed { get; set; }
        public int? MandatoryLocation { get; set; }
        /// <summary>
        /// These role codes are int?, so null marks an unassigned role; nothing in this type checks
        /// that a code matches an existing record.
        /// </summary>
        public int? ManagerCode { get; set; }
        public int? PersonalManagerCode { get; set; }
        public int? HRManagerCode { get; set; }
        public int? ChiefAccountantCode { get; set; }
        public int? FinancialControlerCode { get; set; }
        public int? FinancialControlerCode2 { get; set; }
        public int? GeneralManagerCode { get; set; }
        public int? GovernmentRelationsOfficer { get; set; }
        public int? DirectorOfHumanResourcesCode { get; set; }
        public virtual ICollection<DepartmentDto> Departments { get; set; }
    }
}
