/*
 * Division record with names, a nullable closed flag, and a series of optional integer codes for
 * assigned roles. It also holds the collection of its Departments, the reverse side of
 * Department's Division navigation.
 */
using System.Collections.Generic;

#nullable disable

namespace SharedKernel.Global.Entities
{
    public class Division
    {
        public string DivisionCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public bool? Closed { get; set; }
        public int? MandatoryLocation { get; set; }
        /// <summary>
        /// Each of these codes is a nullable int, so any of them may be left unset.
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

        public virtual ICollection<Department> Departments { get; set; }
    }
}
