/*
 * Links a recruit job to one nationality, whose code is held as a byte.
 */
namespace Models.Recruitment
{
    public class RecruitJobNationalityDto
    {
        public int RecruitJobNationalityCode { get; set; }
        public int RecruitJobCode { get; set; }
        public byte NationalityCode { get; set; }
    }
}
