/*
 * Date range answer to a recruit job question; both ends are non-nullable, so each always holds a
 * date.
 */
namespace Models.Recruitment
{
    public class RecruitDateRangeAnswerDto
    {
        public int RecruitDateRangeAnswerCode { get; set; }

        public int RecruitJobQuestionCode { get; set; }

        public DateTime FromDate { get; set; }

        public DateTime ToDate { get; set; }
    }
}
