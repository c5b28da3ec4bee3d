/*
 * Maps one location row: company names and address in English and Arabic, manager and contact
 * details, and the employees listed in Employees. LocationCode is a byte, 0 to 255, the same type
 * that WorkSiteDto.LocationCode uses.
 */
using System;
using System.Collections.Generic;

#nullable disable

namespace SharedKernel.Global.Entities
{
    public class Location
    {
        public byte LocationCode { get; set; }
        public string ArabicCompanyAddress { get; set; }
        public string ArabicCompanyArea { get; set; }
        public string Arabic_Name { get; set; }
        public string Area { get; set; }
        public string AsBe { get; set; }
        public string BuildingNumber { get; set; }
        public string City { get; set; }
        public bool? Closed { get; set; }
        public string CompanyArabicName { get; set; }
        public string CompanyName { get; set; }
        public string Confess { get; set; }
        public string GMArabicName { get; set; }
        public string GMEnglishName { get; set; }
        public string HrManager { get; set; }
        public string Insurnumber { get; set; }
        public bool? IsMain { get; set; }
        public string LocationLogo { get; set; }
        public string LowStatus { get; set; }
        /// <summary>
        /// The same type as LocationCode; null means no value is set.
        /// </summary>
        public byte? MainLink { get; set; }
        public int? ManagerCode { get; set; }
        public DateTime? MyDate { get; set; }
        public string Name { get; set; }
        public string Office { get; set; }
        public string Section { get; set; }
        public string StreetName { get; set; }
        public string Telephone { get; set; }
        public string Village { get; set; }

        /// <summary>
        /// Virtual, so a runtime proxy can override it; it has no initializer and stays null until
        /// it is set or loaded.
        /// </summary>
        public virtual ICollection<Employee> Employees { get; set; }
    }
}
