/*
 * Defines evaluation models. One shared base record holding code, name and Arabic name is
 * inherited unchanged by the grid, list and edit records. A separate save class adds a nullable
 * code and audit data. A FluentValidation validator checks that save class: both names are
 * required and length-bounded, and the code is checked only when present.
 */
using FluentValidation;
using Models.PMS.Resource;
using SharedKernel.Global.Dto;
using SharedKernel.PMS;

namespace Models.PMS.PerformanceSystem;
/// <summary>
/// base model for both edit and view model
/// </summary>
public record EvaluationBaseDto
{
    /// <summary>
    /// evaluation code
    /// </summary>
    public int EvaluationCode { get; set; }
    /// <summary>
    /// evaluation name
    /// </summary>
    public string? Name { get; set; }
    /// <summary>
    /// evaluation arabic name
    /// </summary>
    public string? Arabic_Name { get; set; }
}
public class EvaluationDto
{
    /// <summary>
    /// Nullable so that one class can carry a save either with or without an existing code.
    /// </summary>
    public int? EvaluationCode { get; set; }
    public string? Name { get; set; }
    public string? Arabic_Name { get; set; }
    public CreateModifyDto Audit { get; set; }
}

/// <summary>
/// for grid
/// </summary>
public record EvaluationGridDto : EvaluationBaseDto
{
}

/// <summary>
/// for list
/// </summary>
public record EvaluationListDto : EvaluationBaseDto
{
}
/// <summary>
/// for edit
/// </summary>
public record EvaluationByIdDto : EvaluationBaseDto
{
}

public class EvaluationValidator : AbstractValidator<EvaluationDto>
{
    public EvaluationValidator()
    {
        // The max-length message is formatted once, when the validator is built, with the
        // configured limit put into the resource text.
        RuleFor(x => x.Name).NotNull().NotEmpty().WithMessage(PerformanceSystemCommonRes.NameRequired)
            .MaximumLength(PropertiesLengthFields.NameMaxLength).WithMessage(String.Format(PerformanceSystemCommonRes.NameExceededMaxLength, PropertiesLengthFields.NameMaxLength));
        RuleFor(x => x.Arabic_Name).NotNull().NotEmpty().WithMessage(PerformanceSystemCommonRes.Arabic_NameRequired)
            .MaximumLength(PropertiesLengthFields.Arabic_NameMaxLength).WithMessage(String.Format(PerformanceSystemCommonRes.Arabic_NameExceededMaxLength, PropertiesLengthFields.Arabic_NameMaxLength));
        // A null code skips this block and passes. A value of 0 or -3 fails, and 5 passes.
        When(x => x.EvaluationCode != null, () =>
        {
            RuleFor(x => x.EvaluationCode).GreaterThan(0).WithMessage(PerformanceSystemCommonRes.EvaluationCodeValidation);
        });
    }
}
