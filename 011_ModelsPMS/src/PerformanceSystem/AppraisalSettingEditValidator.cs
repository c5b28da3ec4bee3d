/*
 * Checks an appraisal-setting edit request: header codes, a year inside a three-year window, a
 * non-empty detail list, and, for each detail, positive codes with KPI and competency percentages
 * totalling 100. Failures from all rules are collected together.
 */
using System;
using FluentValidation;
using Models.PMS.Resource;

namespace Models.PMS.PerformanceSystem;

public class AppraisalSettingEditValidator : AbstractValidator<AppraisalSettingEditDto>
{
    public AppraisalSettingEditValidator()
    {
        RuleFor(x => x.EvaluationCode).NotNull().NotEmpty().WithMessage(PerformanceSystemCommonRes.EvaluationCodeRequired);
        RuleFor(x => x.PYear).NotNull().NotEmpty().WithMessage(PerformanceSystemCommonRes.PYearRequired);
        // WithMessage covers only GreaterThan, so a zero code fails NotEmpty with the library's
        // default text and fails GreaterThan with this message.
        RuleFor(x => x.AppraisalSettingCode).NotNull().NotEmpty().GreaterThan(0).WithMessage(PerformanceSystemCommonRes.AppraisalSettingCodeValidation);
        // The window follows the clock when validation runs: in year Y only Y, Y+1 and Y+2 pass,
        // so Y-1 fails.
        RuleFor(x => x.PYear).Must(y =>
            y == DateTime.Now.Year ||
            y == DateTime.Now.Year + 1 ||
            y == DateTime.Now.Year + 2
        ).WithMessage(PerformanceSystemCommonRes.MsgPYearValidation);
        // The Must lambda checks for null before reading Count, since a null list gets past NotNull to the lambda;
        // FluentValidation keeps running later rules in the chain unless the cascade mode stops
        // them.
        RuleFor(x => x.AppraisalSettingDetails).NotNull().Must(details => details != null && details.Count > 0)
         .WithMessage(PerformanceSystemCommonRes.MsgMustEnterAtleastoneItem);

        RuleForEach(x => x.AppraisalSettingDetails).ChildRules(detail =>
        {
            detail.RuleFor(d => d.CompetencyTrackCode).NotNull().GreaterThan(0).WithMessage(PerformanceSystemCommonRes.TrackCodeRequired);
            detail.RuleFor(d => d.ReportCode).NotNull().GreaterThan(0).WithMessage(PerformanceSystemCommonRes.ReportCodeRequired);
            detail.RuleFor(d => d.SubEvaluationCode).NotNull().GreaterThan(0).WithMessage(PerformanceSystemCommonRes.SubEvaluationCodeRequired);
            detail.RuleFor(d => d.AppraisalSettingCode).NotNull().GreaterThan(0).WithMessage(PerformanceSystemCommonRes.AppraisalSettingCodeValidation);
            // The rule is checked on the whole detail, so its error is not tied to either
            // percentage: 60 plus 40 passes, and 70 plus 40 fails.
            detail.RuleFor(d => d).Must(d => d.KPIPercentage + d.CompetencyPercentage == 100).WithMessage(PerformanceSystemCommonRes.MsgSumKPIAndCompetencyMustbe100);
        });
    }
}
