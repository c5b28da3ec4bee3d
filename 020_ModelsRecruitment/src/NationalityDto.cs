/*
 * Describes a nationality with a byte code, English and Arabic names, country names and two
 * optional integer fields. NationalityValidator requires both names and limits them to
 * PropertiesLengthFields._30_, while the country names are only length-checked.
 */
using FluentValidation;
using Models.Recruitment.Resource;
using SharedKernel.Recruitment;

namespace Models.Recruitment;
public class NationalityDto
{
    public byte? NationalityCode { get; set; }

    public string Name { get; set; }

    public string Arabic_Name { get; set; }
    public string CountryName { get; set; }
    public string CountryArabic_Name { get; set; }
    public int? NationalityType { get; set; }
    public int? MappingCode { get; set; }
}
public class NationalityValidator : AbstractValidator<NationalityDto>
{
    public NationalityValidator()
    {
        RuleFor(x => x.Name).NotEmpty().NotNull().WithMessage(RecruitmentCommonRes.NameRequired)
            .Length(0, PropertiesLengthFields._30_).WithMessage(RecruitmentCommonRes.NameExceededMaxLength);

        RuleFor(x => x.Arabic_Name).NotEmpty().NotNull().WithMessage(RecruitmentCommonRes.Arabic_NameRequired)
            .Length(0, PropertiesLengthFields._30_).WithMessage(RecruitmentCommonRes.Arabic_NameExceededMaxLength);

        // There is no NotEmpty here, so a null or empty country name passes, and only values
        // longer than the shared NameMaxLength fail.
        RuleFor(x => x.CountryName).Length(0, PropertiesLengthFields.NameMaxLength)
            .WithMessage(RecruitmentCommonRes.NameExceededMaxLength150);

        RuleFor(x => x.CountryArabic_Name).Length(0, PropertiesLengthFields.Arabic_NameMaxLength)
            .WithMessage(RecruitmentCommonRes.Arabic_NameExceededMaxLength150);
    }
}
