/*
 * Entity for a company location keyed by a byte code, holding bilingual company and address
 * details, contact and manager fields, flags for closed and main locations, a logo and the work
 * sites at it.
 */
namespace DAL.Recruitment.Entities;

public class Location
{
    public byte LocationCode { get; set; }

    public string Name { get; set; }

    public string Arabic_Name { get; set; }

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

    /// <summary>
    /// Closed and IsMain are nullable, so null is kept distinct from false for both.
    /// </summary>
    public bool? Closed { get; set; }

    public bool? IsMain { get; set; }

    /// <summary>
    /// Nullable int, so a location may have no manager code.
    /// </summary>
    public int? ManagerCode { get; set; }

    public string LocationLogo { get; set; }

    public virtual ICollection<WorkSite> WorkSites { get; set; }
}
