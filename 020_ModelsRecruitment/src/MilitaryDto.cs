/*
 * Describes a military status entry by an optional byte code and two names. MilitaryValidator
 * requires both names and caps each at 100 characters.
 */
using FluentValidation;
using Models.Recruitment.Resource;

namespace Models.Recruitment;
public class MilitaryDto
{
    public byte? MilitaryCode { get; set; }

    public string Name { get; set; }

    public string Arabic_Name { get; set; }
}

public class MilitaryValidator : AbstractValidator<MilitaryDto>
{
    public MilitaryValidator()
    {
        // An empty string fails NotEmpty, and a 101-character value fails Length.
        RuleFor(x => x.Name).NotEmpty().NotNull().WithMessage(RecruitmentCommonRes.NameRequired)
            .Length(0, 100).WithMessage(RecruitmentCommonRes.NameExceededMaxLength100);

        RuleFor(x => x.Arabic_Name).NotEmpty().NotNull().WithMessage(RecruitmentCommonRes.Arabic_NameRequired)
            .Length(0, 100).WithMessage(RecruitmentCommonRes.Arabic_NameExceededMaxLength100);
    }
}
