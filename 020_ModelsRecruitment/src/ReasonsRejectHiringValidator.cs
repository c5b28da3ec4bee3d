/*
 * Requires the English and Arabic reason names, each capped by its own PropertiesLengthFields
 * constant rather than the 250 limit used for question texts. Custom messages attach only to
 * NotEmpty and Length.
 */
using FluentValidation;
using Models.Recruitment.Resource;
using SharedKernel.Recruitment;

namespace Models.Recruitment
{
    public class ReasonsRejectHiringValidator : AbstractValidator<ReasonsRejectHiringDto>
    {
        public ReasonsRejectHiringValidator()
        {
            RuleFor(x => x.Name).NotNull().NotEmpty() .WithMessage(RecruitmentCommonRes.NameRequired)
                .Length(0, PropertiesLengthFields.NameMaxLength).WithMessage(RecruitmentCommonRes.NameExceededMaxLength);
            RuleFor(x => x.Arabic_Name).NotNull().NotEmpty() .WithMessage(RecruitmentCommonRes.Arabic_NameRequired)
                .Length(0, PropertiesLengthFields.Arabic_NameMaxLength).WithMessage(RecruitmentCommonRes.Arabic_NameExceededMaxLength);
        }
    }
}
