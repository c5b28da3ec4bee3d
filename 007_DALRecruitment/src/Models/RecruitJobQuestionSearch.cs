/*
 * Question search scoped to one recruit job, whose code is required, with an optional question
 * type filter.
 */
using SharedKernel.Global.Dto;

namespace DAL.Recruitment.Models
{
    public class RecruitJobQuestionSearch : QuickSearchDto
    {
        public int? QuestionTypeCode { get; set; }
        public int RecruitJobCode { get; set; }
    }
}
