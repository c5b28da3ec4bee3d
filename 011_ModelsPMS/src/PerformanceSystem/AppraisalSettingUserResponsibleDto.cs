/*
 * Carries the users responsible for KPI and competency work on an appraisal setting. It validates
 * that the setting code and both user ids are positive. The approval flag has no rule.
 */
using FluentValidation;
using Models.PMS.Resource;

namespace Models.PMS.PerformanceSystem
{
    public record AppraisalSettingUserResponsibleDto
    {
        public int AppraisalSettingCode { get; set; }
        public int ResponsibleKPIUserId { get; set; }
        public int ResponsibleCompetencyUserId { get; set; }
        public bool ApproveEmployeesKPI { get; set; }
    }

    public class AppraisalSettingUserResponsibleValidator : AbstractValidator<AppraisalSettingUserResponsibleDto>
    {
        public AppraisalSettingUserResponsibleValidator()
        {
            // GreaterThan(0) rejects negatives and also 0, the value an int property keeps when
            // the payload omits it.
            RuleFor(x => x.AppraisalSettingCode).GreaterThan(0).WithMessage(PerformanceSystemCommonRes.AppraisalSettingCodeValidation);
            RuleFor(x => x.ResponsibleKPIUserId).GreaterThan(0).WithMessage(PerformanceSystemCommonRes.ResponsibleKPIUserIdRequired);
            RuleFor(x => x.ResponsibleCompetencyUserId).GreaterThan(0).WithMessage(PerformanceSystemCommonRes.ResponsibleCompetencyUserIdRequired);


        }
    }
}
