/*
 * Describes one job opening: its position, category, work site, contract, gender, salary range,
 * working hours, experience range, last apply date, descriptions, status, and audit fields that
 * pair each date with a Hijri string. Child collections hold the job's questions, candidate
 * answers, stages, applications, offers and offer parameters, online column settings, and its
 * country, nationality, education-status, branch and document-type link rows.
 */
namespace DAL.Recruitment.Entities;

public class RecruitJob
{
	public int RecruitJobCode { get; set; }
	public int JobCategoryCode { get; set; }
	/// <summary>
	/// String code that matches Position's string key.
	/// </summary>
	public string PositionCode { get; set; }
	public byte ContractCode { get; set; }
	public int WorkSiteCode { get; set; }
	public byte GenderCode { get; set; }
	public bool OnlineStatus { get; set; }
	public int? MinWorkingHours { get; set; }
	public int? MaxWorkingHours { get; set; }
	/// <summary>
	/// Both salary bounds are nullable decimals, so either end may be unset; the upper bound is
	/// JobSalaryTo further down.
	/// </summary>
	public decimal? JobSalaryFrom { get; set; }
	public byte ConstantJobLocation { get; set; }
	public byte InternalJob { get; set; }
	public DateTime? LastApplayDate { get; set; }
	public string JobDescription { get; set; }
	public string? JobDescriptionEn { get; set; }
	public int? AvailablePositions { get; set; }
	/// <summary>
	/// In the experience range, FromExperience is required and ToExperience is optional.
	/// </summary>
	public int FromExperience { get; set; }
	public int? ToExperience { get; set; }
	public bool IsActive { get; set; }
	public int? JobRoleCode { get; set; }
	public int? JobTypeCode { get; set; }
	public decimal? JobSalaryTo { get; set; }
	public bool? Negotiable { get; set; }
	public string? FilePath { get; set; }
	/// <summary>
	/// Creation and modification audit columns are kept inline here, each date paired with a Hijri
	/// string, rather than in an IAudit Audit property.
	/// </summary>
	public DateTime? CreationDate { get; set; }
	public string? CreationDateHijri { get; set; }
	public int? CreatedBy { get; set; }
	public int? ModifiedBy { get; set; }
	public DateTime? ModificationDate { get; set; }
	public string? ModificationDateHijri { get; set; }
	/// <summary>
	/// Stored as a string, while the other user references, CreatedBy and ModifiedBy, are ints.
	/// </summary>
	public string? UserCodeResponsibleEvaluation { get; set; }
	public byte? GeneralTypeCode { get; set; }
	public int Status { get; set; }
    public int? NewEmployeesRequestCode { get; set; }
    public bool ShowConditionJob { get; set; }
    public bool IgnoreEducationStatus { get; set; }

    public virtual Position PositionNavigation { get; set; }
	public virtual JobCategory JobCategoryNavigation { get; set; }
	public virtual WorkSite WorkSiteNavigation { get; set; }
    public virtual JobRole JobRoleNavigation { get; set; }
    public virtual JobType JobTypeNavigation { get; set; }
    public virtual Contract ContractNavigation { get; set; }

    public virtual ICollection<RecruitJobQuestion> RecruitJobQuestions { get; set; }
    public virtual ICollection<RecruitJobAnswer> RecruitJobAnswers { get; set; }
    public virtual ICollection<RecruitJobStages> RecruitJobStages { get; set; }
	public virtual ICollection<ApplyForJob> ApplyForJobs { get; set; }
    public virtual ICollection<JobOffer> JobOffers { get; set; }
    public virtual ICollection<JobApplyingStages> JobApplyingStages { get; set; }
    public virtual ICollection<RecruitJobOfferParameter> RecruitJobOfferParameters { get; set; }
    public virtual ICollection<RecruitJobCountry> RecruitJobCountries { get; set; }
	public virtual ICollection<RecruitJobOnlineColumn> RecruitJobOnlineColumns { get; set; }
    public virtual ICollection<RecruitJobEducations> RecruitJobEducations { get; set; }
    public virtual ICollection<RecruitJobNationalities> RecruitJobNationalities { get; set; }
    public virtual ICollection<ForeignerJobStage> ForeignerJobStages { get; set; }
    public virtual ICollection<RecruitJobBranch> RecruitJobBranchs { get; set; }
    public virtual ICollection<RecruitJobDocumentType> RecruitJobDocumentTypes { get; set; }
}
