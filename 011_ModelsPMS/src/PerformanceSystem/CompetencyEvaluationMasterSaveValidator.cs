/*
 * Checks a save payload with FluentValidation. Four header codes must be non-zero, and each
 * element row needs a positive code and a positive result. Two messages come from resources and
 * the other four are literal strings.
 */
using FluentValidation;
using Models.PMS.Resource;

namespace Models.PMS.PerformanceSystem
{
    public class CompetencyEvaluationMasterSaveValidator : AbstractValidator<CompetencyEvaluationMasterSaveDto>
    {
        public CompetencyEvaluationMasterSaveValidator()
        {
            // NotEmpty on an int rejects only 0, the default value, so a code such as -5 passes.
            RuleFor(x => x.AppraisalSettingDetailCode)
                .NotEmpty().WithMessage("AppraisalSettingDetailCode Required ");

            RuleFor(x => x.EmployeeCode)
               .NotEmpty().WithMessage(PerformanceSystemCommonRes.EmployeeCodeRequired);

            RuleFor(x => x.CompetencyTypeSettingCode)
               .NotEmpty().WithMessage("CompetencyTypeSettingCode Required ");

            RuleFor(x => x.PeriodCode)
                 .NotEmpty().WithMessage("PeriodCode Required ");

            // No rule here requires the list itself; the child rules run once for each row
            // present.
            RuleForEach(x => x.CompetencyElementEvaluationSaveList)
                .ChildRules(detail =>
                {
                    detail.RuleFor(d => d.CompetencyElementCode)
                        .GreaterThan(0).WithMessage("CompetencyElementCode Required ");

                    // Result is a byte, so only 0 fails; any value from 1 to 255 passes.
                    detail.RuleFor(d => d.Result)
                        .GreaterThan((byte)0).WithMessage(PerformanceSystemCommonRes.ResultRequired);
                });

        }
    }
}
