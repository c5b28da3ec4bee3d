/*
 * Position record keyed by the string PositionCode. It holds its level, budget and actual counts,
 * salary bounds, chart display options, certificate requirements and job description texts, and
 * carries data only.
 */
namespace SharedKernel.Global.Dto
{
    public class PositionDto
    {
        public string PositionCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        /// <summary>
        /// Nullable, while LevelDto.LevelCode is not; null here means no level is set.
        /// </summary>
        public byte? LevelCode { get; set; }
        public double? AverageSalary { get; set; }
        public bool? HealthCertificate { get; set; }
        public byte? GuestCode { get; set; }
        /// <summary>
        /// Budget and Actual are short? counts, while BudgetLocal and the other split figures below
        /// are double?. Nothing here keeps the split values summing to these totals.
        /// </summary>
        public short? Budget { get; set; }
        public short? Actual { get; set; }
        public short? GradeCode { get; set; }
        public bool? Closed { get; set; }
        /// <summary>
        /// Nothing enforces that MinimumSalary is at most MaximumSalary, or that AverageSalary lies
        /// between them.
        /// </summary>
        public double? MaximumSalary { get; set; }
        public double? MinimumSalary { get; set; }
        public int? Extra { get; set; }
        public bool? CertificateOfMeasuringtheLevelOfSkillRequired { get; set; }
        public double? AutomaticRaiseAmount { get; set; }
        public bool? IsFirstPosition { get; set; }
        /// <summary>
        /// A string like PositionCode; the type does not check that it names an existing position.
        /// </summary>
        public string UpperPosition { get; set; }
        public bool? InFirstSlide { get; set; }
        public bool? IsDifferent { get; set; }

        public bool? HiddenInChart { get; set; }
        public bool? HideEmployees { get; set; }
        public bool? SubPosition { get; set; }
        public int? Shape { get; set; }
        public bool? DrivingLicenceRequired { get; set; }
        public bool? MarineCertificateRequired { get; set; }
        public bool? RescueCertificateRequired { get; set; }
        public int? ShowEmployeeMax { get; set; }

        public double? BudgetLocal { get; set; }
        public double? BudgetForeigner { get; set; }
        public double? ActualLocal { get; set; }
        public double? ActualForeigner { get; set; }
        public int? EnglishLanguageGradeCode { get; set; }

        public string WDName { get; set; }

        public string PerformanceFormType { get; set; }
        public double? AutomaticRaiseTotalLessThan { get; set; }
        public int? JobCategoryCode { get; set; }
        public string JobCategoryName { get; set; }

        public string JobDescriptionFileName { get; set; }
        public string JobRequirementsAr { get; set; }
        public string JobRequirementsEn { get; set; }
    }
}
