/*
 * Holds one rating option of a job question, linked by RecruitJobQuestionCode, with its number and
 * an icon string.
 */
using FluentValidation;
using Models.Recruitment.Resource;
using SharedKernel.Recruitment;

namespace Models.Recruitment
{
    public class RecruitRatingAnswerDto
    {
        public int RecruitRatingAnswerCode { get; set; }
        public int RecruitJobQuestionCode { get; set; }
        public int RatingNumber { get; set; }
        public string RatingSymbolIcon { get; set; }
    } 
}
