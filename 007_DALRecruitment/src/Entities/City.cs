/*
 * Entity for a city that belongs to one country through CountryCode and is referenced by recruit
 * employees and work sites.
 */
namespace DAL.Recruitment.Entities;

public class City
{
    public int CityCode { get; set; }

    public string Name { get; set; }

    public string Arabic_Name { get; set; }

    public int CountryCode { get; set; }

    public virtual Country Country { get; set; }

    public virtual ICollection<RecruitEmployee> RecruitEmployees { get; set; }

    public virtual ICollection<WorkSite> WorkSites { get; set; }

    public City()
    {
        
    }
}
