/*
 * Describes a work site with bilingual names, an address and a postal code. It is tied by code to
 * a country, a city and a location, each with a matching navigation. It is audited through
 * CreateModify, and RecruitJobs reference it.
 */
using SharedKernel.Global.Entities;
using SharedKernel.Global.Entities;

namespace DAL.Recruitment.Entities;

public class WorkSite : IAudit
{
    public int WorkSiteCode { get; set; }

    public string Name { get; set; }

    public string Arabic_Name { get; set; }

    public string WorkSiteAddress { get; set; }

    public string PostalCode { get; set; }

    /// <summary>
    /// CountryCode and CityCode are separate required keys. This type does not check that the city
    /// lies in the given country.
    /// </summary>
    public int CountryCode { get; set; }

    public int CityCode { get; set; }

    public byte LocationCode { get; set; }

    public virtual CreateModify Audit { get; set; }
    public virtual Country CountryNavigation { get; set; }

    public virtual Location LocationNavigation { get; set; }
    public virtual City CityNavigation { get; set; }

    public virtual ICollection<RecruitJob> RecruitJobs { get; set; }
}
