/*
 * Describes one position: its names, salary figures, budget and headcount values, certificate
 * requirements, chart display flags, and job requirement texts in Arabic and English. Almost every
 * column is nullable, so a row may carry little more than its code and name. Its string
 * PositionCode is the key that recruit jobs, question template links, course links, candidate
 * experience and undeclared-position rows point to.
 */
namespace DAL.Recruitment.Entities;

public class Position
{
	/// <summary>
	/// String key, so every entity that refers to a position stores a string PositionCode rather
	/// than a number.
	/// </summary>
	public string PositionCode { get; set; }
    public string Name { get; set; }
	public string? Arabic_Name { get; set; }
	public byte? LevelCode { get; set; }    
    public double? AverageSalary { get; set; }
	public bool? HealthCertificate { get; set; }
	public byte? GuestCode { get; set; }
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
	/// <summary>
	/// Double-valued local and foreigner splits kept beside the short Budget and Actual totals;
	/// nothing in this entity ties the two sets together.
	/// </summary>
	public double? BudgetLocal { get; set; }
	public double? BudgetForeigner { get; set; }
	public double? ActualLocal { get; set; }
	public double? ActualForeigner { get; set; }
	public int? EnglishLanguageGradeCode { get; set; }
	public string? WDName { get; set; }
	public string? PerformanceFormType { get; set; }
	public double? AutomaticRaiseTotalLessThan { get; set; }
    /// <summary>
    /// Nullable, so JobCategoryNavigation can be null when no category is set.
    /// </summary>
    public int? JobCategoryCode { get; set; }
    public string? JobDescriptionFileName { get; set; }
    public string? JobRequirementsAr { get; set; }
    public string? JobRequirementsEn { get; set; }

    public virtual ICollection<RecruitJob> RecruitJobs { get; set; }
    public virtual ICollection<QuestionTemplatePositions> QuestionTemplatePositions { get; set; }
    public virtual JobCategory JobCategoryNavigation { get; set; }
    public virtual ICollection<RecruitEmployeeExperiance> RecruitEmployeeExperiances { get; set; }
    public virtual ICollection<RecruitEmployeeUndeclaredPosition> RecruitEmployeeUndeclaredPositions { get; set; }
    public virtual ICollection<PositionCourse> PositionCourses { get; set; }

}
