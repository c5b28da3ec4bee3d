/*
 * Education entry for a recruit employee, with country, faculty, education status and optional
 * grade codes and their display names. It also holds an optional graduation date with a TillNow
 * flag, a certificate path and a description.
 */
namespace Models.Recruitment
{
    public class RecruitEmployeeEducationDto
    {
        public int? RecruitEmployeeEducationCode { get; set; }
        public int RecruitEmployeeCode { get; set; }
        public int CountryCode { get; set; }
        public string FacultyName { get; set; }
        public int EducationStatusCode { get; set; }
        public int? GradeCode { get; set; }
        public DateTime? GraduationDate { get; set; }
        public bool TillNow { get; set; }
        public string CertificateFilePath { get; set; }
        public string Description { get; set; }
        public string EducationStatusName { get; set; }
        public string CountryName { get; set; }
        public string GradeName { get; set; }
    }
}
