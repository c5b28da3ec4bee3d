/*
 * Recruit employee profile covering identity, birth date and gender, and nationality, location,
 * visa, marital and military codes, each paired with a display name. It also holds CV and photo
 * paths, contact data, the linked foreign user, one experience record, AI match and approval data,
 * and audit fields. RecruitEmployeeValidator checks only a subset of these fields.
 */
using SharedKernel.Global.Dto;

namespace Models.Recruitment
{
    public class RecruitEmployeeDto
    {
        public int? RecruitEmployeeCode { get; set; }
        public string IdentityNumber { get; set; }
        public DateTime? BirthDate { get; set; }
        public byte? GenderCode { get; set; }
        public string GenderName { get; set; }
        /// <summary>
        /// Non-nullable byte, so an unset nationality is 0, which the validator's NotEmpty rejects.
        /// </summary>
        public byte NationalityCode { get; set; }
        public int CountryCode { get; set; }
        public int CityCode { get; set; }
        public int? VisaStatusCode { get; set; }
        public byte MaritalCode { get; set; }
        public byte? MilitaryCode { get; set; }
        public string DrivingLicenseIssuePlace { get; set; }
        public string CVFilePath { get; set; }
        public string? CVFilePathUrl { get; set; }
        public int ForeignerUserCode { get; set; }
        public string Name { get; set; }
        public string Arabic_Name { get; set; }
        public string? PersonalPhoto { get; set; }
        public string Email { get; set; }
        public string PhoneNumber { get; set; }
        public string CountryName { get; set; }
        public string CityName { get; set; }
        public virtual CityDto CityNavigation { get; set; }
        /// <summary>
        /// Defaults to an empty string, so it is never null on a freshly created instance.
        /// </summary>
        public string  SmurmyCV { get; set; } = string.Empty;
        public virtual CountryDto CountryNavigation { get; set; }
        public virtual ForeignerUserOutPutDto ForeignerUserNavigation { get; set; }
        public string VisaStatusName { get; set; }
        public string NationalityName { get; set; }
        public string MaritalStatusName { get; set; }
        public string MilitaryStatusName { get; set; }
        public virtual NationalityDto NationalityNavigation { get; set; }
        public string ForeignerUserPassword { get; set; }
        public RecruitEmployeeExperianceDto RecruitEmployeeExperiance { get; set; }
        public double? MatchjobPercentage { get; set; }
        public byte? AiApprovalStatus { get; set; }
        public string? AiApprovalStatusName { get; set; }  
        public CreateModifyDto Audit { get; set; }
    }
}
