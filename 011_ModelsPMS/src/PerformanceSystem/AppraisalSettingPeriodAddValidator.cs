/*
 * Validates a request that adds an appraisal setting period with FluentValidation. Top-level rules
 * check the setting code, both names, the priority and that details exist. Each detail is then
 * checked on its own for its code and for ordered KPI and competency date ranges.
 */
using FluentValidation;

namespace Models.PMS.PerformanceSystem;

public class AppraisalSettingPeriodAddValidator : AbstractValidator<AppraisalSettingPeriodAddDto>
{

    public AppraisalSettingPeriodAddValidator()
    {
        RuleFor(d => d.AppraisalSettingCode).NotNull().GreaterThan(0).WithMessage(Resource.PerformanceSystemCommonRes.AppraisalSettingCodeValidation);
        // Each WithMessage attaches to the validator just before it, so the NotEmpty check and the
        // length check each report their own resource message.
        RuleFor(x => x.Name).NotNull().NotEmpty().WithMessage(Resource.PerformanceSystemCommonRes.NameRequired)
            .MaximumLength(SharedKernel.PMS.PropertiesLengthFields.NameMaxLength).WithMessage(string.Format(Resource.PerformanceSystemCommonRes.NameExceededMaxLength, SharedKernel.PMS.PropertiesLengthFields.NameMaxLength));
        RuleFor(x => x.Arabic_Name).NotNull().NotEmpty().WithMessage(Resource.PerformanceSystemCommonRes.Arabic_NameRequired)
            .MaximumLength(SharedKernel.PMS.PropertiesLengthFields.Arabic_NameMaxLength).WithMessage(string.Format(Resource.PerformanceSystemCommonRes.Arabic_NameExceededMaxLength, SharedKernel.PMS.PropertiesLengthFields.Arabic_NameMaxLength));
        RuleFor(x => x.Priority).NotNull().WithMessage(Resource.PerformanceSystemCommonRes.PriorityRequired);
        // The Must lambda also guards null, so an empty list passes NotNull but fails here with
        // the at-least-one-item message.
        RuleFor(x => x.AppraisalSettingPeriodDetails).NotNull().Must(details => details != null && details.Count > 0).WithMessage(Resource.PerformanceSystemCommonRes.MsgMustEnterAtleastoneItem);
        // Child rules run per element, so failures are reported against each detail's index.
        RuleForEach(x => x.AppraisalSettingPeriodDetails).ChildRules(detail =>
        {
            detail.RuleFor(d => d.AppraisalSettingDetailCode).NotNull().GreaterThan(0).WithMessage(Resource.PerformanceSystemCommonRes.AppraisalSettingDetailCodeValidation);
            detail.When(x => x.KPIToDate.HasValue || x.KPIFromDate.HasValue || !x.KPIToDate.HasValue && x.KPIFromDate.HasValue, () =>
            {
                // The lifted nullable comparison yields false when either date is null, so From
                // set with To null fails, as do equal dates.
                detail.RuleFor(x => x.KPIToDate).Must((dto, KPIToDate) => dto.KPIFromDate < KPIToDate).WithMessage(Resource.PerformanceSystemCommonRes.MsgKPIToDateMustGraterThanKPIFromDate);
            });
            detail.When(x => x.CompetencyToDate.HasValue || x.CompetencyFromDate.HasValue || !x.CompetencyToDate.HasValue && x.CompetencyFromDate.HasValue, () =>
            {
                // The same strict ordering applies here: From 10 March and To 5 March fails, and
                // From 5 March with To 10 March passes.
                detail.RuleFor(x => x.CompetencyToDate).Must((dto, CompetencyToDate) => dto.CompetencyFromDate < CompetencyToDate).WithMessage(Resource.PerformanceSystemCommonRes.MsgCompetencyToDateMustGraterThanCompetencyFromDate);
            });
        });
    }
}
