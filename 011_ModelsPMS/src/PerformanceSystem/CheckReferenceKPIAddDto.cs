/*
 * Input for recording a KPI result, checked by a FluentValidation validator on Result.
 */
using FluentValidation;
using SharedKernel.PMS;
using System.ComponentModel.DataAnnotations;
namespace Models.PMS.PerformanceSystem;
public class CheckReferenceKPIAddDto
{
    public int AppraisalEmployeeKPICode { get; set; }
    public float Result { get; set; }
}
public class CheckReferenceKPIAddValidator : AbstractValidator<CheckReferenceKPIAddDto>
{
    public CheckReferenceKPIAddValidator()
    {
        // GreaterThan(0) fails on zero and on negative values, so 0.5 passes but 0 is rejected
        // with the ResultRequired message.
        RuleFor(x => x.Result).GreaterThan(0).WithMessage(Resource.PerformanceSystemCommonRes.ResultRequired);
    }
}
