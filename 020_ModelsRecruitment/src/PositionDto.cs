/*
 * Holds a position's definition: code, names, level and grade, salary range, budget and actual
 * headcount, certificate requirements, chart display flags and related courses. Every core member
 * is nullable, so a partly filled object is still a valid instance. The region at the end adds
 * extra descriptive fields and the course list.
 */
namespace Models.Recruitment;

public class PositionDto
{
    /// <summary>
    /// The code is a string, the same type PositionCourseDto uses for its PositionCode.
    /// </summary>
    public string? PositionCode { get; set; }

    public string? Name { get; set; }

    public string? Arabic_Name { get; set; }

    public byte? LevelCode { get; set; }

    public double? AverageSalary { get; set; }

    public bool? HealthCertificate { get; set; }

    public byte? GuestCode { get; set; }

    /// <summary>
    /// Budget and Actual are shorts, while the local and foreigner splits below are doubles.
    /// </summary>
    public short? Budget { get; set; }

    public short? Actual { get; set; }

    public short? GradeCode { get; set; }

    public bool? Closed { get; set; }

    public double? MaximumSalary { get; set; }

    public double? MinimumSalary { get; set; }

    public int? Extra { get; set; }

    public bool? CertificateOfMeasuringtheLevelOfSkillRequired { get; set; }

    public double? AutomaticRaiseAmount { get; set; }

    public bool? IsFirstPosition { get; set; }

    public string? UpperPosition { get; set; }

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

    #region OtherProperties
    /// <summary>
    /// Not initialized, so it is null until assigned rather than an empty list.
    /// </summary>
    public virtual List<PositionCourseDto> PositionCourses { get; set; }
    public string? WDName { get; set; }
    public string? PerformanceFormType { get; set; }
    public double? AutomaticRaiseTotalLessThan { get; set; }
    public int? JobCategoryCode { get; set; }
    public string? JobCategoryName { get; set; }
    public string? JobDescriptionFileName { get; set; }
    public string? JobRequirementsAr { get; set; }
    public string? JobRequirementsEn { get; set; }

    #endregion
}
