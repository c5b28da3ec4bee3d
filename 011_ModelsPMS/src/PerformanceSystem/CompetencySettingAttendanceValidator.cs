/*
 * Validates an attendance competency-setting request before it is used: every field listed must be
 * present, and the calculation period must run forward in time. Each RuleFor chain is checked on
 * its own, so one request can return several messages at once.
 */
using FluentValidation;
using Models.PMS.Resource;
using SharedKernel.Global.Dto;

namespace Models.PMS.PerformanceSystem
{
    public class CompetencySettingAttendanceValidator : AbstractValidator<CompetencySettingAttendanceDto>
    {
        public CompetencySettingAttendanceValidator()
        {
            // NotEmpty fails on null, on an empty string or collection, and on the type's default
            // value (for example 0 for a number).
            RuleFor(x => x.CompetencySettingCode).NotEmpty().WithMessage("CompetencySettingCode Required");
            RuleFor(x => x.PeriodCode).NotEmpty().WithMessage("PeriodCode Required");
            RuleFor(x => x.AttendanceRuleTypeCode).NotEmpty().WithMessage(PerformanceSystemCommonRes.AttendanceRuleTypeCodeRequired);
            RuleFor(x => x.AttendancePoint).NotEmpty().WithMessage(PerformanceSystemCommonRes.AttendancePointRequired);
            RuleFor(x => x.ClaculateFromDate).NotEmpty().WithMessage(PerformanceSystemCommonRes.FromDateRequired);
            RuleFor(x => x.CalculateToDate).NotEmpty().WithMessage(PerformanceSystemCommonRes.ToDateRequired);
            // The comparison is strict, so equal from and to dates fail. For example, a from-date
            // of 5 March and a to-date of 5 March returns ToDateMustGraterThanFromDate.
            RuleFor(x => x.CalculateToDate).Must((dto, CalculateToDate) => dto.ClaculateFromDate < CalculateToDate).WithMessage(PerformanceSystemCommonRes.ToDateMustGraterThanFromDate);
        }
    }
}
