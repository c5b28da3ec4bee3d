/*
 * Holds a location's data: its code, English and Arabic names, company, manager and address
 * details, contact and registration fields, a logo, and the work sites under it. It declares no
 * validation and no behaviour, and every member is a plain settable property.
 */
using FluentValidation;
using Models.Recruitment.Resource;
using SharedKernel.Global.Dto;
using SharedKernel.Recruitment;

namespace Models.Recruitment;
public class LocationDto
{
    /// <summary>
    /// The code is a byte, so only values from 0 to 255 fit.
    /// </summary>
    public byte LocationCode { get; set; }
    public string Name { get; set; }
    public string Arabic_Name { get; set; }
    public bool? Closed { get; set; }
    public string ArabicCompanyAddress { get; set; }
    public string ArabicCompanyArea { get; set; }
    public string GMArabicName { get; set; }
    public string GMEnglishName { get; set; }
    public string CompanyName { get; set; }
    public string CompanyArabicName { get; set; }
    public byte? MainLink { get; set; }
    public string Telephone { get; set; }
    public string Area { get; set; }
    public string Office { get; set; }
    public string HrManager { get; set; }
    public string LowStatus { get; set; }
    public string BuildingNumber { get; set; }
    public string StreetName { get; set; }
    public string Village { get; set; }
    public string Section { get; set; }
    public string City { get; set; }
    public string Insurnumber { get; set; }
    public DateTime? MyDate { get; set; }
    public string AsBe { get; set; }
    public string Confess { get; set; }
    public bool? IsMain { get; set; }
    public int? ManagerCode { get; set; }
    public string LocationLogo { get; set; }
    public string LocationLogoBase { get; set; }

    /// <summary>
    /// Not created here, so it stays null until something assigns it.
    /// </summary>
    public virtual ICollection<WorkSiteDto> WorkSites { get; set; }
}
