/*
 * Carries a job type's code, English and Arabic names and audit data. JobTypeValidator requires
 * both names and caps each at 100 characters.
 */
using FluentValidation;
using Models.Recruitment.Resource;
using SharedKernel.Global.Dto;

namespace Models.Recruitment;
public class JobTypeDto
{
    public int? JobTypeCode { get; set; }

    public string Name { get; set; }

    public string Arabic_Name { get; set; }
   public CreateModifyDto Audit { get; set; }
}
public class JobTypeValidator : AbstractValidator<JobTypeDto>
{
    public JobTypeValidator()
    {
        // A null name fails both NotEmpty and NotNull, so it can produce two errors, and Length
        // accepts any string of 100 characters or fewer.
        RuleFor(x => x.Name).NotEmpty().NotNull().WithMessage(RecruitmentCommonRes.NameRequired)
            .Length(0, 100).WithMessage(RecruitmentCommonRes.NameExceededMaxLength100);

        RuleFor(x => x.Arabic_Name).NotEmpty().NotNull().WithMessage(RecruitmentCommonRes.Arabic_NameRequired)
            .Length(0, 100).WithMessage(RecruitmentCommonRes.Arabic_NameExceededMaxLength100);

    }
}
