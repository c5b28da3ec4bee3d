/*
 * Defines an interview stage with names, subject and body text, two flags and audit data. The
 * validator requires both names within shared maximum lengths but leaves the subject and body
 * unchecked.
 */
using FluentValidation;
using Models.Recruitment.Resource;
using SharedKernel.Global.Dto;
using SharedKernel.Recruitment;

namespace Models.Recruitment;
public class PersonalInterviewStagesDto
{
    public int? PersonalInterviewStageCode { get; set; }
    public string Name { get; set; }
    public string Arabic_Name { get; set; }
    public string Subject { get; set; }
    public string Body { get; set; }
    public bool NeedInvatition { get; set; }
    public bool NeedCandidateOpinion { get; set; }
    public CreateModifyDto Audit { get; set; }
}

public class PersonalInterviewStagesValidator : AbstractValidator<PersonalInterviewStagesDto>
{
    public PersonalInterviewStagesValidator()
    {
        // The caps come from PropertiesLengthFields.NameMaxLength and Arabic_NameMaxLength, so the
        // English and Arabic limits can differ.
        RuleFor(x => x.Name).NotEmpty().NotNull().WithMessage(RecruitmentCommonRes.NameRequired)
           .Length(0, PropertiesLengthFields.NameMaxLength).WithMessage(RecruitmentCommonRes.NameExceededMaxLength);

        RuleFor(x => x.Arabic_Name).NotEmpty().NotNull().WithMessage(RecruitmentCommonRes.Arabic_NameRequired)
            .Length(0, PropertiesLengthFields.Arabic_NameMaxLength).WithMessage(RecruitmentCommonRes.Arabic_NameExceededMaxLength);

    }
}
