/*
 * Goal type data shapes and their validator. The records share a base with a non-nullable code,
 * while the write class has a nullable code and an audit block. The validator checks both names
 * and checks the code only when one is given.
 */
using FluentValidation;
using Models.PMS.Resource;
using SharedKernel.Global.Dto;
using SharedKernel.PMS;

namespace Models.PMS.PerformanceSystem;
public record GoalTypeBaseDto
{
    public int GoalTypeCode { get; set; }
    public string Name { get; set; }
    public string Arabic_Name { get; set; }
}

public class GoalTypeDto
{
    public int? GoalTypeCode { get; set; }
    public string Name { get; set; }
    public string Arabic_Name { get; set; }
    public CreateModifyDto Audit { get; set; }
}
public record GoalTypeGridDto : GoalTypeBaseDto { }

public record GoalTypeListDto : GoalTypeBaseDto { }


public record GoalTypeByIdDto : GoalTypeBaseDto { }

public class GoalTypeValidator : AbstractValidator<GoalTypeDto>
{
    public GoalTypeValidator()
    {
        RuleFor(x => x.Name).NotNull().NotEmpty().WithMessage(PerformanceSystemCommonRes.NameRequired)
            .MaximumLength(PropertiesLengthFields.NameMaxLength).WithMessage(string.Format(PerformanceSystemCommonRes.NameExceededMaxLength, PropertiesLengthFields.NameMaxLength));

        // The same null, empty and length rules apply to the Arabic name, using its own limit and
        // messages.
        RuleFor(x => x.Arabic_Name).NotNull().NotEmpty().WithMessage(PerformanceSystemCommonRes.Arabic_NameRequired)
            .MaximumLength(PropertiesLengthFields.Arabic_NameMaxLength).WithMessage(string.Format(PerformanceSystemCommonRes.Arabic_NameExceededMaxLength, PropertiesLengthFields.Arabic_NameMaxLength));

        // A null code skips this check entirely. A given code must be positive, so 0 or -1 fail
        // and 1 passes.
        When(x => x.GoalTypeCode is not null, () =>
        {
            RuleFor(x => x.GoalTypeCode)
                 .GreaterThan(0)
                 .WithMessage(PerformanceSystemCommonRes.GoalTypeCodeValidation);
        });
    }
}
