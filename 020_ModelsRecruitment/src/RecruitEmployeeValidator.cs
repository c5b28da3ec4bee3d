/*
 * Validation rules for RecruitEmployeeDto: identity number, birth date, gender, nationality,
 * country, city, marital status, both names, email and phone number must be present, and the names
 * and email have length caps. Each WithMessage covers only the rule right before it.
 */
using FluentValidation;
using Models.Recruitment.Resource;
namespace Models.Recruitment
{
    public class RecruitEmployeeValidator : AbstractValidator<RecruitEmployeeDto>
    {
        public RecruitEmployeeValidator()
        {
            RuleFor(x => x.IdentityNumber).NotNull().NotEmpty()
            .WithMessage(RecruitmentCommonRes.IdentityNumberRequired);


            RuleFor(x => x.BirthDate).NotNull().NotEmpty()
            .WithMessage(RecruitmentCommonRes.BirthDateRequired);

            RuleFor(x => x.GenderCode).NotNull().NotEmpty()
            .WithMessage(RecruitmentCommonRes.GenderRequired);

            // For non-nullable numeric codes NotNull always passes and NotEmpty rejects the
            // default 0, so a NationalityCode of 0 reports NationalityRequired.
            RuleFor(x => x.NationalityCode).NotNull().NotEmpty()
            .WithMessage(RecruitmentCommonRes.NationalityRequired);

            RuleFor(x => x.CountryCode).NotNull().NotEmpty()
            .WithMessage(RecruitmentCommonRes.CountryRequired);


            RuleFor(x => x.CityCode).NotNull().NotEmpty()
            .WithMessage(RecruitmentCommonRes.CityRequired);


            RuleFor(x => x.MaritalCode).NotNull().NotEmpty()

            .WithMessage(RecruitmentCommonRes.MaritalRequired);


            // A 151-character name passes NotEmpty but fails Length(0, 150) and reports
            // NameExceededMaxLength150.
            RuleFor(x => x.Name).NotNull().NotEmpty()
            .WithMessage(RecruitmentCommonRes.NameRequired)
            .Length(0, 150)
            .WithMessage(RecruitmentCommonRes.NameExceededMaxLength150);
            
            RuleFor(x => x.Arabic_Name).NotNull().NotEmpty()
            .WithMessage(RecruitmentCommonRes.Arabic_NameRequired)
            .Length(0, 150)
            .WithMessage(RecruitmentCommonRes.Arabic_NameExceededMaxLength150);
            
            // This rule checks only presence and length, not the email format.
            RuleFor(x => x.Email).NotNull().NotEmpty()
            .WithMessage(RecruitmentCommonRes.EmailRequired)
            .Length(0, 250)
            .WithMessage(RecruitmentCommonRes.EmailExceededMaxLength);
            
            // The phone number has no length cap in this rule.
            RuleFor(x => x.PhoneNumber).NotNull().NotEmpty()
            .WithMessage(RecruitmentCommonRes.PhoneNumberRequired);
        }
        }
}
