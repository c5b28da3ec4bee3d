/*
 * Validates a WFJobOfferCustomDto. It requires a positive recruit job code and non-empty foreigner
 * English name, Arabic name and phone number within length limits, and maps each failure to a
 * resource message.
 */
using FluentValidation;
using Models.Recruitment.Resource;

namespace Models.Recruitment
{
    public class JobOfferCustomValidator : AbstractValidator<WFJobOfferCustomDto>
    {
        public JobOfferCustomValidator()
        {
            // RecruitJobCode is a plain int, so NotNull never fails and NotEmpty rejects only 0.
            // GreaterThan(0) also rejects negatives such as -1, and every failure reuses the same
            // required message.
            RuleFor(x => x.RecruitJobCode)
          .NotNull().WithMessage(RecruitmentCommonRes.RecruitJobCodeRequired)
          .NotEmpty().WithMessage(RecruitmentCommonRes.RecruitJobCodeRequired)
          .GreaterThan(0).WithMessage(RecruitmentCommonRes.RecruitJobCodeRequired);


            RuleFor(x => x.ForeignerName)
          .NotNull().WithMessage(RecruitmentCommonRes.MsgForeignerNameRequired)
          .NotEmpty().WithMessage(RecruitmentCommonRes.MsgForeignerNameRequired)
          .Length(0, 150).WithMessage(RecruitmentCommonRes.NameExceededMaxLength150);


                    RuleFor(x => x.ForeignerArabic_Name)
                  .NotNull().WithMessage(RecruitmentCommonRes.MsgForeignerNameArRequired)
                  .NotEmpty().WithMessage(RecruitmentCommonRes.MsgForeignerNameArRequired)
                  .Length(0, 150).WithMessage(RecruitmentCommonRes.Arabic_NameExceededMaxLength150);


                    // The phone limit is 100 characters rather than 150, and it reuses the
                    // 100-character name-length message.
                    RuleFor(x => x.ForeignerPhoneNumber)
                .NotNull().WithMessage(RecruitmentCommonRes.PhoneNumberRequired)
                .NotEmpty().WithMessage(RecruitmentCommonRes.PhoneNumberRequired)
                .Length(0, 100).WithMessage(RecruitmentCommonRes.NameExceededMaxLength100);

        }
    }

}
