/*
 * Holds a recruit job's code, its position name and an optional maximum total grade.
 */
namespace Models.Recruitment
{
    public class RecruitJobListDto
    {
        public int RecruitJobCode { get; set; }
        public string PositionName { get; set; }
        public int? MaxTotalGrade { get; set; }
    }
}
