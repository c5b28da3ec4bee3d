/*
 * Holds one item of a ranking job question, linked by RecruitJobQuestionCode, with English and
 * Arabic text and an int RankingAnswerCorrect value.
 */
using FluentValidation;
using Models.Recruitment.Resource;
using SharedKernel.Recruitment;

namespace Models.Recruitment
{
    public class RecruitRankingAnswerDto
    {
        public int RecruitRankingAnswerCode { get; set; }
        public int RecruitJobQuestionCode { get; set; }
        public string AnswerDescription { get; set; }
        public string AnswerDescription_Arabic { get; set; }
        public int RankingAnswerCorrect { get; set; }
    }
}
