/*
 * Entity for a nationality keyed by a byte code, holding bilingual nationality and country names
 * and optional type and mapping codes, referenced by recruit employees and job nationality rows.
 */
namespace DAL.Recruitment.Entities;

public class Nationality
{
    public byte NationalityCode { get; set; }

    public string Name { get; set; }

    public string Arabic_Name { get; set; }

    public string CountryName { get; set; }

    public string CountryArabic_Name { get; set; }

    public int? NationalityType { get; set; }

    public int? MappingCode { get; set; }

    public virtual ICollection<RecruitEmployee> RecruitEmployees { get; set; }

    public virtual ICollection<RecruitJobNationalities> RecruitJobNationalities { get; set; }
}
