/*
 * Entity for a country that groups its cities and is referenced through CountryCode by job
 * countries, employee education records, work sites and recruit employees.
 */
namespace DAL.Recruitment.Entities;

public class Country
{
    public int CountryCode { get; set; }

    public string Name { get; set; }

    public string Arabic_Name { get; set; }

    public virtual ICollection<City> Cities { get; set; }

    public virtual ICollection<RecruitJobCountry> RecruitJobCountries { get; set; }

    public virtual ICollection<RecruitEmployeeEducation> RecruitEmployeeEducations { get; set; }

    public virtual ICollection<WorkSite> WorkSites { get; set; }

    public virtual ICollection<RecruitEmployee> RecruitEmployees { get; set; }
}
