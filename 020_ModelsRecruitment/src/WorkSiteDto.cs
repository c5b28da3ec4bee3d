/*
 * Defines a work site in three shapes. WorkSiteDto is the input shape, with country, city and
 * location codes and an audit stamp. WorkSiteGraidDto is the grid row, which has English and
 * Arabic country and city names in place of those codes. WorkSiteListDto holds only the code and
 * names. WorkSiteValidator checks only the input shape.
 */
using FluentValidation;
using Models.Recruitment.Resource;
using SharedKernel.Global.Dto;
using SharedKernel.Recruitment;

namespace Models.Recruitment;
public class WorkSiteDto
{
    /// <summary>
    /// Nullable here, but a plain int in the grid and list shapes.
    /// </summary>
    public int? WorkSiteCode { get; set; }
    public string Name { get; set; }
    public string Arabic_Name { get; set; }
    public string WorkSiteAddress { get; set; }
    public string PostalCode { get; set; }
    public int CountryCode { get; set; }
    public int CityCode { get; set; }
    public byte LocationCode { get; set; }
    public CreateModifyDto Audit { get; set; }
}
public class WorkSiteGraidDto
{
    public int WorkSiteCode { get; set; }
    public string Name { get; set; }
    public string Arabic_Name { get; set; }
    public string WorkSiteAddress { get; set; }
    public string PostalCode { get; set; }
    public string CountryNavigationName { get; set; }
    public string CountryNavigationArabic_Name { get; set; }
    public string CityNavigationName { get; set; }
    public string CityNavigationArabic_Name { get; set; }
}
public class WorkSiteListDto
{
    public int WorkSiteCode { get; set; }
    public string Name { get; set; }
    public string Arabic_Name { get; set; }
}
public class WorkSiteValidator : AbstractValidator<WorkSiteDto>
{
    public WorkSiteValidator()
    {
        RuleFor(x => x.Name).NotEmpty().WithMessage(RecruitmentCommonRes.NameRequired)
            .Length(0, PropertiesLengthFields.NameMaxLength).WithMessage(RecruitmentCommonRes.NameExceededMaxLength150);
        RuleFor(x => x.Arabic_Name).NotEmpty().WithMessage(RecruitmentCommonRes.Arabic_NameRequired)
            .Length(0, PropertiesLengthFields.Arabic_NameMaxLength).WithMessage(RecruitmentCommonRes.Arabic_NameExceededMaxLength150);
        // NotEmpty on an int fails on its default value, so a CountryCode or CityCode of 0 is
        // rejected, while LocationCode has no rule and 0 passes.
        RuleFor(x => x.CountryCode).NotEmpty().WithMessage(RecruitmentCommonRes.CountryRequired);
        RuleFor(x => x.CityCode).NotEmpty().WithMessage(RecruitmentCommonRes.CityRequired);
    }
}
