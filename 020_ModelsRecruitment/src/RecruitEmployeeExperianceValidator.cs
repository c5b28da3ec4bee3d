/*
 * Checks that an experience record names its company, company domain, company size and start date.
 * Each is a separate rule, so one validation can report all four failures together.
 */
using FluentValidation;
using Models.Recruitment.Resource;

namespace Models.Recruitment
{
public class RecruitEmployeeExperianceValidator : AbstractValidator<RecruitEmployeeExperianceDto>
    {
    public RecruitEmployeeExperianceValidator()
        {
        // WithMessage replaces only the NotEmpty message here; a null value that fails NotNull
        // reports the library's default text instead.
        RuleFor(x => x.CompanyName).NotNull().NotEmpty().WithMessage(RecruitmentCommonRes.CompanyNameRequired);
        RuleFor(x => x.CompanyDomainCode).NotNull().NotEmpty().WithMessage(RecruitmentCommonRes.CompanyDomainRequired);
        RuleFor(x => x.CompanySizeCode).NotNull().NotEmpty().WithMessage(RecruitmentCommonRes.CompanySizeRequired);
        RuleFor(x => x.FromDate).NotNull().NotEmpty().WithMessage(RecruitmentCommonRes.FromDateRequired);
        }
    }
}
