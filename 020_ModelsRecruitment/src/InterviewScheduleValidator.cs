/*
 * Validates an InterviewScheduleDto with FluentValidation, requiring a stage code and a date and
 * requiring ToTime to fall strictly after FromTime.
 */
using FluentValidation;
using Models.Recruitment.Resource;

namespace Models.Recruitment
{
    public class InterviewScheduleValidator : AbstractValidator<InterviewScheduleDto>
    {
        public InterviewScheduleValidator()
        {
            RuleFor(x => x.JobApplyingStageCode)
            .NotNull().WithMessage("JobApplyingStageCode required")
            .NotEmpty().WithMessage("JobApplyingStageCode required");
        // The comparison is strict, so equal FromTime and ToTime values fail with the to-time
        // message.
        RuleFor(x => x.ToTime)
    .Must((dto, ToTime) => dto.FromTime < ToTime)
    .WithMessage(RecruitmentCommonRes.MsgToTimeMustGraterThanFromTime);

            RuleFor(x => x.Date)
             .NotNull().WithMessage(RecruitmentCommonRes.MsgDateRequired)
             .NotEmpty().WithMessage(RecruitmentCommonRes.MsgDateRequired);
        }
    }
}
