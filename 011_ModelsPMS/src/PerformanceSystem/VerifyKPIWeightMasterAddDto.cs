/*
 * Carries a department's batch of KPI weight lines for one appraisal setting with a status byte,
 * and a FluentValidation validator checks it. The batch needs a department code, a non-zero status
 * and at least one line, and each line needs a non-zero employee code and weight.
 */
using FluentValidation;
using Models.PMS.Resource;
using System.Collections.Generic;

namespace Models.PMS.PerformanceSystem;

public class VerifyKPIWeightMasterAddDto
{
    public int AppraisalSettingCode { get; set; }
    public byte Status { get; set; }
    public string DepartmentCode { get; set; }
    public List<VerifyKPIWeightAddDto> VerifyKPIWeight { get; set; }
}

public class VerifyKPIWeightAddDto
{
    public int AppraisalEmployeeKPICode { get; set; }
    public int EmployeeCode { get; set; }
    public float Weight { get; set; }
}

public class VerifyKPIWeightMasterAddValidator : AbstractValidator<VerifyKPIWeightMasterAddDto>
{
    public VerifyKPIWeightMasterAddValidator()
    {
        RuleFor(x => x.DepartmentCode)
            .NotNull()
            .NotEmpty()
            .WithMessage(PerformanceSystemCommonRes.DepartmentCodeRequired);

        // NotEmpty rejects a byte's default, so a Status of 0 fails with the Status Required
        // message.
        RuleFor(x => x.Status)
            .NotNull()
            .NotEmpty()
            .WithMessage(" Status Required");

        // An empty list fails the Must check with MsgMustEnterAtleastoneItem, and RuleForEach then
        // checks each line.
        RuleFor(x => x.VerifyKPIWeight)
            .NotNull()
            .Must(details => details != null && details.Count > 0)
            .WithMessage(PerformanceSystemCommonRes.MsgMustEnterAtleastoneItem);


        RuleForEach(x => x.VerifyKPIWeight)
            .ChildRules(detail =>
            {
                detail.RuleFor(x => x.AppraisalEmployeeKPICode)
                        .NotNull()
                        .WithMessage("AppraisalEmployeeKPICode Required");
                detail.RuleFor(x => x.EmployeeCode)
                        .NotNull()
                        .NotEmpty()
                        .WithMessage("EmployeeCode Required ");

                // NotEmpty treats 0 as empty, so Weight 0 fails with WeightRequired, while any
                // non-zero value, negative included, passes.
                detail.RuleFor(x => x.Weight)
                        .NotNull()
                        .NotEmpty()
                        .WithMessage(PerformanceSystemCommonRes.WeightRequired);

            });
    }
}
