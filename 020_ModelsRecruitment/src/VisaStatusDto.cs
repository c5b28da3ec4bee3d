/*
 * Carries a visa status with English and Arabic names and an audit stamp, and validates it with
 * FluentValidation: both names must be non-blank and at most 100 characters.
 */
using FluentValidation;
using Models.Recruitment.Resource;
using SharedKernel.Global.Dto;

namespace Models.Recruitment;
public class VisaStatusDto
{
    public int? VisaStatusCode { get; set; }
    public string Name { get; set; }
    public string Arabic_Name { get; set; }
    public CreateModifyDto Audit { get; set; }
}
public class VisaStatusValidator : AbstractValidator<VisaStatusDto>
{
    public VisaStatusValidator()
    {
        // NotEmpty fails on null, empty or whitespace-only text, and Length(0, 100) fails at 101
        // characters, so its lower bound adds nothing beyond NotEmpty.
        RuleFor(x => x.Name).NotEmpty().WithMessage(RecruitmentCommonRes.NameRequired)
            .Length(0, 100).WithMessage(RecruitmentCommonRes.NameExceededMaxLength100);
        RuleFor(x => x.Arabic_Name).NotEmpty().WithMessage(RecruitmentCommonRes.Arabic_NameRequired)
            .Length(0, 100).WithMessage(RecruitmentCommonRes.Arabic_NameExceededMaxLength100);
    }
}
