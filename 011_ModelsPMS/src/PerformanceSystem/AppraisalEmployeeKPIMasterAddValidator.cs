/*
 * Checks a request that assigns KPI targets to employees under one appraisal setting, department,
 * KPI element and goal objective detail. The header codes must be present, and the employee list
 * must hold at least one row, each row checked separately by child rules. A row has up to four
 * periods, and a period is checked only when its target is set. Its maximum and minimum must then
 * be present and positive, with the maximum at or above the target and the minimum strictly below
 * it.
 */
using FluentValidation;
using Models.PMS.Resource;

namespace Models.PMS.PerformanceSystem
{
    public class AppraisalEmployeeKPIMasterAddValidator : AbstractValidator<AppraisalEmployeeKPIMasterAddDto>
    {
        public AppraisalEmployeeKPIMasterAddValidator()
        {
            RuleFor(x => x.AppraisalSettingCode).NotNull().WithMessage(PerformanceSystemCommonRes.AppraisalGoalSettingCodeValidation);
            // WithMessage attaches only to the validator just before it, so the custom text
            // belongs to NotEmpty, and a null code gets the library's default NotNull message.
            RuleFor(x => x.DepartmentCode).NotNull().NotEmpty().WithMessage(PerformanceSystemCommonRes.DepartmentCodeRequired);
            RuleFor(x => x.KPIElementCode).NotNull().WithMessage(PerformanceSystemCommonRes.MgsKPIElementCodeValidation);
            RuleFor(x => x.AppraisalGoalObjectiveDetailCode).NotNull().WithMessage(PerformanceSystemCommonRes.AppraisalGoalObjectiveDetailCodeValidation);
            // The Must repeats the null test so the count never reads a null list; with the
            // default cascade behaviour a null list fails both checks, while an empty list fails
            // only Must.
            RuleFor(x => x.AppraisalEmployeeKPIList).NotNull().Must(details => details != null && details.Count > 0).WithMessage(PerformanceSystemCommonRes.MsgMustEnterAtleastoneItem);
            // Each element is validated by the nested rules, and its failures are reported with
            // the element's index in the property path.
            RuleForEach(x => x.AppraisalEmployeeKPIList).ChildRules(detail =>
            {
                // GreaterThan(0) rejects zero and negative codes, and the custom message covers
                // only that check.
                detail.RuleFor(d => d.EmployeeCode).NotNull().GreaterThan(0)
                    .WithMessage(PerformanceSystemCommonRes.EmployeeCodeRequired);

                detail.RuleFor(d => d.SubEvaluationCode).NotNull().GreaterThan(0)
                   .WithMessage(PerformanceSystemCommonRes.SubEvaluationCodeValidation);

                //Period1

                detail.When(x => x.Period1Target.HasValue, () =>
                {
                    // Runs only when Period1Target has a value, so with no target the maximum and
                    // minimum go unchecked even if filled in. Example: target 50 with maximum 50
                    // passes, because equality is allowed.
                    detail.RuleFor(x => x.Period1Maximum)
                        .Must((dto, Period1Maximum) =>
                        {
                            // A missing maximum fails here, and the later comparison with the
                            // target also yields false, since a lifted comparison with null is
                            // always false.
                            if (Period1Maximum is null)
                                return false;

                            // Zero fails, so the maximum must be strictly positive.
                            return 0f < Period1Maximum;
                        })
                        .WithMessage(PerformanceSystemCommonRes.MsgPeriodMaximumAndMinimum)
                        .Must((dto, Period1Maximum) => dto.Period1Target <= Period1Maximum)
                        .WithMessage(PerformanceSystemCommonRes.MsgPeriodMaximummustBeGraterOrEqualTarget);

                    // The minimum must be strictly below the target: target 50 with minimum 20
                    // passes, and minimum 50 fails. Because the minimum must also be above zero, a
                    // target of zero or less can never pass.
                    detail.RuleFor(x => x.Period1Minimum)
                        .Must((dto, Period1Minimum) =>
                        {
                            if (Period1Minimum is null)
                                return false;

                            return 0f < Period1Minimum;
                        })
                        .WithMessage(PerformanceSystemCommonRes.MsgPeriodMaximumAndMinimum)
                        .Must((dto, Period1Minimum) => dto.Period1Target > Period1Minimum)
                        .WithMessage(PerformanceSystemCommonRes.MsgPeriodMinimummustBeLessTarget);
                });

                //Period2
                detail.When(x => x.Period2Target.HasValue, () =>
                {
                    // Period 2 repeats the Period 1 rules on its own fields, so a change to the
                    // limits must be made in all four blocks.
                    detail.RuleFor(x => x.Period2Maximum)
                        .Must((dto, Period2Maximum) =>
                        {
                            if (Period2Maximum is null)
                                return false;

                            return 0f < Period2Maximum;
                        })
                        .WithMessage(PerformanceSystemCommonRes.MsgPeriodMaximumAndMinimum)
                        .Must((dto, Period2Maximum) => dto.Period2Target <= Period2Maximum)
                        .WithMessage(PerformanceSystemCommonRes.MsgPeriodMaximummustBeGraterOrEqualTarget);

                    // Minimum must be positive and less than Period2Target.
                    detail.RuleFor(x => x.Period2Minimum)
                        .Must((dto, Period2Minimum) =>
                        {
                            if (Period2Minimum is null)
                                return false;

                            return 0f < Period2Minimum;
                        })
                        .WithMessage(PerformanceSystemCommonRes.MsgPeriodMaximumAndMinimum)
                        .Must((dto, Period2Minimum) => dto.Period2Target > Period2Minimum)
                        .WithMessage(PerformanceSystemCommonRes.MsgPeriodMinimummustBeLessTarget);
                });

                //Period3
                detail.When(x => x.Period3Target.HasValue, () =>
                {
                    // Period 3: positive maximum not below Period3Target.
                    detail.RuleFor(x => x.Period3Maximum)
                        .Must((dto, Period3Maximum) =>
                        {
                            if (Period3Maximum is null)
                                return false;

                            return 0f < Period3Maximum;
                        })
                        .WithMessage(PerformanceSystemCommonRes.MsgPeriodMaximumAndMinimum)
                        .Must((dto, Period3Maximum) => dto.Period3Target <= Period3Maximum)
                        .WithMessage(PerformanceSystemCommonRes.MsgPeriodMaximummustBeGraterOrEqualTarget);

                    // Positive minimum strictly below Period3Target.
                    detail.RuleFor(x => x.Period3Minimum)
                        .Must((dto, Period3Minimum) =>
                        {
                            if (Period3Minimum is null)
                                return false;

                            return 0f < Period3Minimum;
                        })
                        .WithMessage(PerformanceSystemCommonRes.MsgPeriodMaximumAndMinimum)
                        .Must((dto, Period3Minimum) => dto.Period3Target > Period3Minimum)
                        .WithMessage(PerformanceSystemCommonRes.MsgPeriodMinimummustBeLessTarget);
                });

                //Period4
                detail.When(x => x.Period4Target.HasValue, () =>
                {
                    // Periods are independent, so a row may set targets for only some of them.
                    detail.RuleFor(x => x.Period4Maximum)
                        .Must((dto, Period4Maximum) =>
                        {
                            if (Period4Maximum is null)
                                return false;

                            return 0f < Period4Maximum;
                        })
                        .WithMessage(PerformanceSystemCommonRes.MsgPeriodMaximumAndMinimum)
                        .Must((dto, Period4Maximum) => dto.Period4Target <= Period4Maximum)
                        .WithMessage(PerformanceSystemCommonRes.MsgPeriodMaximummustBeGraterOrEqualTarget);

                    // A failure in any period makes the row, and so the whole request, invalid.
                    detail.RuleFor(x => x.Period4Minimum)
                        .Must((dto, Period4Minimum) =>
                        {
                            if (Period4Minimum is null)
                                return false;

                            return 0f < Period4Minimum;
                        })
                        .WithMessage(PerformanceSystemCommonRes.MsgPeriodMaximumAndMinimum)
                        .Must((dto, Period4Minimum) => dto.Period4Target > Period4Minimum)
                        .WithMessage(PerformanceSystemCommonRes.MsgPeriodMinimummustBeLessTarget);
                });
            });
        }
    }
}
