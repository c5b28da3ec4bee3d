/*
 * Defines the input for recording a result against one employee KPI row, together with a
 * FluentValidation rule for that input.
 */
using FluentValidation;
namespace Models.PMS.PerformanceSystem;
public class AppEmployeeEvaluationAddDto
{
    public int AppraisalEmployeeKPICode { get; set; }
    public float? Result { get; set; }
}
public class AppEmployeeEvaluationAddValidator : AbstractValidator<AppEmployeeEvaluationAddDto>
{
    public AppEmployeeEvaluationAddValidator()
    {
        // Result is nullable, so NotNull rejects a missing result; the error text comes from
        // PerformanceSystemCommonRes.
        RuleFor(x => x.Result).NotNull().WithMessage(Resource.PerformanceSystemCommonRes.ResultRequired);
    }
}
