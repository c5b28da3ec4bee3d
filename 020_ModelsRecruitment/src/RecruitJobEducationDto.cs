/*
 * Links a recruit job to one required education status by code.
 */
namespace Models.Recruitment
{
    public class RecruitJobEducationDto
    {
        public int RecruitJobEducationCode { get; set; }
        public int RecruitJobCode { get; set; }
        public int EducationStatusCode { get; set; }
    }
}
