/*
 * Describes a company goal tied to a measure tool. CompanyGoalDto is the editable input, and
 * CompanyGoalValidator checks it. The grid, list and by-id records extend CompanyGoalBaseDto as
 * read shapes. The validator requires both names and a positive measure tool code, and it caps
 * names and descriptions by length. It checks the goal code only when one is supplied.
 */
using FluentValidation;
using SharedKernel.Global.Dto;
using SharedKernel.PMS;
using Models.PMS.Resource;

namespace Models.PMS.PerformanceSystem;

public class CompanyGoalDto
{
    /// <summary>
    /// Nullable, unlike the base record's code; a null value skips the code rule in the validator.
    /// </summary>
    public int? CompanyGoalCode { get; set; }

    public int MeasureToolCode { get; set; }

    public string Name { get; set; }

    public string Arabic_Name { get; set; }

    public string DescriptionAr { get; set; }

    public string DescriptionEn { get; set; }

    public CreateModifyDto Audit { get; set; }
}

/// <summary>
/// Grid rows carry the measure tool's name rather than its code.
/// </summary>
public record class CompanyGoalGridDto : CompanyGoalBaseDto
{
    public string MeasureToolName { get; set; }
}

public record class CompanyGoalListDto : CompanyGoalBaseDto
{
    public int MeasureToolCode { get; set; }
}

public record class CompanyGoalByIdDto : CompanyGoalBaseDto
{
    public int MeasureToolCode { get; set; }
}

public class CompanyGoalValidator : AbstractValidator<CompanyGoalDto>
{
    public CompanyGoalValidator()
    {
        RuleFor(x => x.Name)
            .NotNull().NotEmpty().WithMessage(PerformanceSystemCommonRes.NameRequired)
            .MaximumLength(PropertiesLengthFields.NameMaxLength)
            .WithMessage(string.Format(PerformanceSystemCommonRes.NameExceededMaxLength, PropertiesLengthFields.NameMaxLength));

        RuleFor(x => x.Arabic_Name)
            .NotNull().NotEmpty().WithMessage(PerformanceSystemCommonRes.Arabic_NameRequired)
            .MaximumLength(PropertiesLengthFields.Arabic_NameMaxLength)
            .WithMessage(string.Format(PerformanceSystemCommonRes.Arabic_NameExceededMaxLength,
                PropertiesLengthFields.Arabic_NameMaxLength));

        // Descriptions are optional: a null value passes the length rule, so only over-long text
        // fails.
        RuleFor(x => x.DescriptionAr)
            .MaximumLength(PropertiesLengthFields._500_)
            .WithMessage(string.Format(PerformanceSystemCommonRes.NameExceededMaxLength,
                    PropertiesLengthFields._500_));

        RuleFor(x => x.DescriptionEn)
            .MaximumLength(PropertiesLengthFields._500_)
            .WithMessage(string.Format(PerformanceSystemCommonRes.DescriptionEnExceededMaxLength,
                PropertiesLengthFields._500_));

        // An unset int stays 0, so GreaterThan(0) works as the required check.
        RuleFor(x => x.MeasureToolCode).GreaterThan(0)
            .WithMessage(PerformanceSystemCommonRes.MeasureToolCodeRequired);

        When(x => x.CompanyGoalCode != null, () =>
        {
            RuleFor(x => x.CompanyGoalCode).GreaterThan(0)
                .WithMessage(PerformanceSystemCommonRes.MgsCompanyGoalCodeValidation);
        });
    }
}
