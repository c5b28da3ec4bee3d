/*
 * Holds the competency-setting data shapes: a write model with audit data and its validator, a
 * grid row, and a master record that groups settings under one sub-evaluation name.
 */
using FluentValidation;
using Models.PMS.Resource;
using SharedKernel.Global.Dto;
using System.Collections.Generic;

namespace Models.PMS.PerformanceSystem
{
    public class CompetencySettingDto
    {
        /// <summary>
        /// This is nullable here, while CompetencySettingByIdDto uses a plain int. The validator
        /// below does not check it.
        /// </summary>
        public int? CompetencySettingCode  { get; set; }
        public int AppraisalSettingDetailCode { get; set; }
        public int CompetencyTypeCode { get; set; }
        public int CompetencyRuleCode { get; set; }
        public float Weight { get; set; }
        public virtual CreateModifyDto Audit { get; set; }
    }
    public record CompetencySettingGridDto
    {
        public int AppraisalSettingCode { get; set; }
        public int AppraisalSettingDetailCode { get; set; }
        public string EvaluationName { get; set; }
        public int PYear { get; set; }
        public int SubEvaluationCode { get; set; }
        public int PeriodCount { get; set; }
        public string SubEvaluationName { get; set; }
        public bool CanSubmit { get; set; }
        public bool CanEdit { get; set; }
    }
    /// <summary>
    /// Bundles one sub-evaluation's name with its list of settings, so one response carries the
    /// heading and its rows together.
    /// </summary>
    public record CompetencySettingByIdMasterDto
    {
        public string SubEvaluationName { get; set; }
        public List<CompetencySettingByIdDto> CompetencySettings { get; set; }
    }
    public record CompetencySettingByIdDto
    {
        public int CompetencySettingCode { get; set; }
        public int AppraisalSettingDetailCode { get; set; }
        public int CompetencyTypeCode { get; set; }
        public int CompetencyRuleCode { get; set; }
        public float Weight { get; set; }
    }
    /// <summary>
    /// Every rule uses NotEmpty, so an integer code of 0 fails. The validator leaves
    /// CompetencySettingCode and Audit unchecked.
    /// </summary>
    public class CompetencySettingValidator : AbstractValidator<CompetencySettingDto>
    {
        public CompetencySettingValidator()
        {
            RuleFor(x => x.AppraisalSettingDetailCode).NotEmpty().WithMessage("AppraisalSettingDetailCode Required");
            RuleFor(x => x.CompetencyTypeCode).NotEmpty().WithMessage(PerformanceSystemCommonRes.CompetencyTypeCodeRequired);
            RuleFor(x => x.CompetencyRuleCode).NotEmpty().WithMessage(PerformanceSystemCommonRes.CompetencyRuleCodeRequired);
            // For a float, NotEmpty rejects only 0.0. A weight of 0.25 or -1 passes, because no
            // range is enforced.
            RuleFor(x => x.Weight).NotEmpty().WithMessage(PerformanceSystemCommonRes.WeightRequired);
        }
    }
}
