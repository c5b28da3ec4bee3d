/*
 * Links a recruit job to one country by their codes.
 */
namespace Models.Recruitment
{
    public class RecruitJobCountryDto
    {
        public int RecruitJobCountryCode { get; set; }
        public int RecruitJobCode { get; set; }
        public int CountryCode { get; set; }
    }
}
