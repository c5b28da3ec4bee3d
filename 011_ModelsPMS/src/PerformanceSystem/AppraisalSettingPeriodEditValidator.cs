/*
 * Validates the payload for editing an appraisal setting period with FluentValidation. It checks
 * the period's own codes, names and priority, then checks each entry in its detail list through
 * inline child rules. Within each detail, the KPI and competency date ranges are checked only when
 * at least one end of a range is filled in.
 */
using FluentValidation;
using Models.PMS.Resource;
using SharedKernel.PMS;

namespace Models.PMS.PerformanceSystem;

public class AppraisalSettingPeriodEditValidator : AbstractValidator<AppraisalSettingPeriodEditDto>
{
    public AppraisalSettingPeriodEditValidator()
    {
        // In each chain WithMessage attaches only to the check just before it. So a failing
        // GreaterThan gives the resource text, while NotNull keeps the library's default message.
        RuleFor(d => d.AppraisalSettingPeriodCode).NotNull().GreaterThan(0).WithMessage(PerformanceSystemCommonRes.AppraisalSettingPeriodCodeValidation);
        RuleFor(d => d.AppraisalSettingCode).NotNull().GreaterThan(0).WithMessage(PerformanceSystemCommonRes.AppraisalSettingCodeValidation);
        // NotEmpty also fails for an empty or whitespace-only name, and the length limit gets its
        // own formatted message that includes the maximum.
        RuleFor(x => x.Name).NotNull().NotEmpty().WithMessage(PerformanceSystemCommonRes.NameRequired).MaximumLength(PropertiesLengthFields.NameMaxLength).WithMessage(string.Format(PerformanceSystemCommonRes.NameExceededMaxLength, PropertiesLengthFields.NameMaxLength));
        RuleFor(x => x.Arabic_Name).NotNull().NotEmpty().WithMessage(PerformanceSystemCommonRes.Arabic_NameRequired).MaximumLength(PropertiesLengthFields.Arabic_NameMaxLength).WithMessage(string.Format(PerformanceSystemCommonRes.Arabic_NameExceededMaxLength, PropertiesLengthFields.Arabic_NameMaxLength));
        RuleFor(x => x.Priority).NotNull().WithMessage(PerformanceSystemCommonRes.PriorityRequired);
        // The Must lets null through, so NotNull alone reports a missing list, while an empty list
        // fails the Must with the at-least-one-item message.
        RuleFor(x => x.AppraisalSettingPeriodDetails).NotNull().Must(details => details == null || details.Count > 0).WithMessage(PerformanceSystemCommonRes.MsgMustEnterAtleastoneItem);
        RuleForEach(x => x.AppraisalSettingPeriodDetails).ChildRules(
            detail =>
            {
                detail.RuleFor(d => d.AppraisalSettingDetailCode).NotNull().GreaterThan(0).WithMessage(PerformanceSystemCommonRes.AppraisalSettingDetailCodeValidation);
                detail.RuleFor(d => d.AppraisalSettingPeriodCode).NotNull().GreaterThan(0).WithMessage(PerformanceSystemCommonRes.AppraisalSettingPeriodCodeValidation);
                // The three alternatives together mean either date has a value. With both dates
                // null, the range rule is skipped.
                detail.When(x => ((x.KPIToDate.HasValue && x.KPIFromDate.HasValue) || (x.KPIToDate.HasValue && !x.KPIFromDate.HasValue) || (!x.KPIToDate.HasValue && x.KPIFromDate.HasValue)),
                () =>
                {
                    // Lifted < on nullable values is false when either side is null, so a lone To
                    // or From date fails. Equal dates also fail because the comparison is strict.
                    detail.RuleFor(x => x.KPIToDate).Must((dto, KPIToDate) => dto.KPIFromDate < KPIToDate).WithMessage(PerformanceSystemCommonRes.MsgKPIToDateMustGraterThanKPIFromDate);
                });

                detail.When(x => ((x.CompetencyToDate.HasValue && x.CompetencyFromDate.HasValue) || (x.CompetencyToDate.HasValue && !x.CompetencyFromDate.HasValue) || (!x.CompetencyToDate.HasValue && x.CompetencyFromDate.HasValue)),
                () =>
                {
                    detail.RuleFor(x => x.CompetencyToDate).Must((dto, CompetencyToDate) => dto.CompetencyFromDate < CompetencyToDate).WithMessage(PerformanceSystemCommonRes.MsgCompetencyToDateMustGraterThanCompetencyFromDate);
                });
            }
            );
    }
}
