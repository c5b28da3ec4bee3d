/*
 * Represents one candidate profile owned by a foreigner user: identity number, birth date, gender,
 * nationality, country, city, marital status, optional military and visa status, and an optional
 * CV file path. The profile is the parent of the candidate's certificates, contacts, education,
 * experience, references, skills, training and undeclared-position rows, each of which carries
 * RecruitEmployeeCode back to it.
 */
namespace DAL.Recruitment.Entities;

public class RecruitEmployee
{
    public int RecruitEmployeeCode { get; set; }
    public string IdentityNumber { get; set; }
    public DateTime BirthDate { get; set; }
    public byte GenderCode { get; set; }
    public byte NationalityCode { get; set; }
    public int CountryCode { get; set; }
    public int CityCode { get; set; }
    public byte MaritalCode { get; set; }
    /// <summary>
    /// MilitaryCode and VisaStatusCode are nullable, so MilitaryNavigation and VisaStatusNavigation
    /// may be null, while the other lookups rest on non-nullable codes.
    /// </summary>
    public byte? MilitaryCode { get; set; }
    public int? VisaStatusCode { get; set; }
    public string? DrivingLicenseIssuePlace { get; set; }
    public string? CVFilePath { get; set; }
    /// <summary>
    /// Required link to the owning ForeignerUser account.
    /// </summary>
    public int ForeignerUserCode { get; set; }

    public virtual City CityNavigation { get; set; }
    public virtual Country CountryNavigation { get; set; }
    public virtual ForeignerUser ForeignerUserNavigation { get; set; }
    public virtual MaritalStatus MaritalStatuNavigation { get; set; }
    public virtual Military MilitaryNavigation { get; set; }
    public virtual Nationality NationalityNavigation { get; set; }
    public virtual VisaStatus VisaStatusNavigation { get; set; }
    public virtual ICollection<RecruitEmployeeCertificate> RecruitEmployeeCertificate { get; set; }
    public virtual ICollection<RecruitEmployeeContact> RecruitEmployeeContacts { get; set; }
    public virtual ICollection<RecruitEmployeeEducation> RecruitEmployeeEducations { get; set; }
    public virtual ICollection<RecruitEmployeeExperiance> RecruitEmployeeExperiances { get; set; }
    public virtual ICollection<RecruitEmployeeReference> RecruitEmployeeReferences { get; set; }
    public virtual ICollection<RecruitEmployeeSkill> RecruitEmployeeSkills { get; set; }
    public virtual ICollection<RecruitEmployeeTraining> RecruitEmployeeTrainings { get; set; }
    public virtual ICollection<RecruitEmployeeUndeclaredPosition> RecruitEmployeeUndeclaredPositions { get; set; }
}
