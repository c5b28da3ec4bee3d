/*
 * Describes a file that recruitment requires, with its names, description, file data, client and
 * branch. The validator checks that both names are present and within their configured maximum
 * lengths.
 */
using FluentValidation;
using Models.Recruitment.Resource;
using SharedKernel.Global.Dto;
using SharedKernel.Recruitment;
using DALTATO.ExtensionMethods;

namespace Models.Recruitment
{
    public class RecruitRequiredFilesDto
    {
    public int? RecruitRequiredFileCode { get; set; }
    public string Name { get; set; }
    public string Arabic_Name { get; set; }
    public string Description { get; set; }
    public string FileName { get; set; }
    public bool IsForHirinig { get; set; }
    public CreateModifyDto Audit { get; set; }
    /// <summary>
    /// File data can be held as Base64 text or as raw bytes; this class does not convert between
    /// the two.
    /// </summary>
    public string FileBase64 { get; set; }
    public byte[] Content { get; set; }
    public int ClientCode { get; set; }
    public int BranchId { get; set; }
    public string BranchName { get; set; }
    }

    public class RecruitRequiredFilesValidator : AbstractValidator<RecruitRequiredFilesDto>
    {
        public RecruitRequiredFilesValidator()
        {
            // WithMessage binds to the validator just before it, so NotEmpty and Length get these
            // texts while NotNull keeps the default text. Length allows zero, so only NotEmpty
            // rejects an empty name. A name one character over NameMaxLength fails with
            // NameExceededMaxLength.
            RuleFor(x => x.Name).NotNull().NotEmpty().WithMessage(RecruitmentCommonRes.NameRequired).Length(0, PropertiesLengthFields.NameMaxLength).WithMessage(RecruitmentCommonRes.NameExceededMaxLength);
            RuleFor(x => x.Arabic_Name).NotNull().NotEmpty().WithMessage(RecruitmentCommonRes.Arabic_NameRequired).Length(0, PropertiesLengthFields.Arabic_NameMaxLength).WithMessage(RecruitmentCommonRes.Arabic_NameExceededMaxLength);
        }
    }
}
