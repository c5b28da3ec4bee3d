/*
 * Holds terms and conditions text in English and Arabic with a subject, an attachment, audit
 * fields and flags. A validator requires both texts.
 */
using System;
using FluentValidation;
using Models.Recruitment.Resource;
using SharedKernel.Global.Dto;
using SharedKernel.Recruitment;

namespace Models.Recruitment
{
    public class TermAndConditionDto
    {
        public int? TermsAndConditionsId { get; set; }
        public string TermsAndConditions { get; set; }
        public string Arabic_TermsAndConditions { get; set; }
        public bool SaveWithRedisplayForAllUser { get; set; }
        public CreateModifyDto Audit { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? CreationDate { get; set; }
        public int? ModifiedBy { get; set; }
        public DateTime? ModificationDate { get; set; }
        public string Subject { get; set; }
        public string Attachment { get; set; }
        public bool Closed { get; set; }
        /// <summary>
        /// Defaults to true, so an instance whose value is never assigned reports itself as
        /// recruitment terms.
        /// </summary>
        public bool IsRecruitment { get; set; } = true;
    }

    public class TermAndConditionValidator : AbstractValidator<TermAndConditionDto>
    {
        public TermAndConditionValidator()
        {
            // With an upper bound of int.MaxValue, the length rule accepts any string, so only
            // NotNull and NotEmpty can reject these texts. NotNull failures keep the default
            // message, because WithMessage binds only to the validator just before it.
            RuleFor(x => x.TermsAndConditions).NotNull().NotEmpty().WithMessage(RecruitmentCommonRes.NameRequired).Length(0, int.MaxValue).WithMessage(RecruitmentCommonRes.NameExceededMaxLength);
            RuleFor(x => x.Arabic_TermsAndConditions).NotNull().NotEmpty().WithMessage(RecruitmentCommonRes.Arabic_NameRequired).Length(0, int.MaxValue).WithMessage(RecruitmentCommonRes.Arabic_NameExceededMaxLength);
        }
    }
}
