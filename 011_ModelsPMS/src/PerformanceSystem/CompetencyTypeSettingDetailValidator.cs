/*
 * Validates a competency type setting detail by requiring both code fields to be non-zero, because
 * FluentValidation's NotEmpty treats an int left at 0 as empty.
 */
using FluentValidation;
using Models.PMS.Resource;

namespace Models.PMS.PerformanceSystem
{
    public class CompetencyTypeSettingDetailValidator : AbstractValidator<CompetencyTypeSettingDetailDto>
    {
        public CompetencyTypeSettingDetailValidator()
        {
            RuleFor(x => x.CompetencyTypeSettingCode).NotEmpty().WithMessage("CompetencyTypeSettingCode Required");
            RuleFor(x => x.EvaluationTypeCode).NotEmpty().WithMessage(PerformanceSystemCommonRes.EvaluationTypeCodeRequired);

        }
    }
}
