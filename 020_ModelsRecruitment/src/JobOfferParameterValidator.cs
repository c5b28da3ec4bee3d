/*
 * Validates a JobOfferParameterDto. Both names must be present and at most 150 characters, the
 * type must be nonzero, the order must lie between 1 and 998, and a group code must be given.
 */
using FluentValidation;
using Models.Recruitment.Resource;

namespace Models.Recruitment
{
    public class JobOfferParameterValidator : AbstractValidator<JobOfferParameterDto>
    {
        public JobOfferParameterValidator()
        {
            RuleFor(x => x.Name)
           .NotNull().WithMessage(RecruitmentCommonRes.NameRequired)
           .NotEmpty().WithMessage(RecruitmentCommonRes.NameRequired)
           .Length(0, 150).WithMessage(RecruitmentCommonRes.NameExceededMaxLength150);

            RuleFor(x => x.Arabic_Name)
          .NotNull().WithMessage(RecruitmentCommonRes.Arabic_NameRequired)
          .NotEmpty().WithMessage(RecruitmentCommonRes.Arabic_NameRequired)
          .Length(0, 150).WithMessage(RecruitmentCommonRes.Arabic_NameExceededMaxLength150);

            // ParameterType is a non-nullable byte, so NotNull always passes and NotEmpty rejects
            // only 0.
            RuleFor(x => x.ParameterType)
          .NotNull().WithMessage(RecruitmentCommonRes.ParameterTypeRequired)
          .NotEmpty().WithMessage(RecruitmentCommonRes.ParameterTypeRequired);


            // Both bounds are strict, so GreaterThan(0) and LessThan(999) accept 1 through 998. A
            // value of 999 fails with the range message, and 0 fails both NotEmpty and
            // GreaterThan.
            RuleFor(x => x.OrderNo)
          .NotNull().WithMessage(RecruitmentCommonRes.OrderNoRequired)
          .NotEmpty().WithMessage(RecruitmentCommonRes.OrderNoRequired)
          .GreaterThan(0).WithMessage(RecruitmentCommonRes.OrderNoRange)
          .LessThan(999).WithMessage(RecruitmentCommonRes.OrderNoRange);


            // The group code is a nullable int, so this rule is what makes a missing group fail
            // with the group-required message.
            RuleFor(x => x.JobOfferParameterGroupCode)
           .NotNull().WithMessage(RecruitmentCommonRes.JobOfferParameterGroupRequired)
           .NotEmpty().WithMessage(RecruitmentCommonRes.JobOfferParameterGroupRequired);

        }
    }

}
