/*
 * Holds one item of a ranking question, with English and Arabic text and a required integer in
 * RankingAnswerCorrect.
 */
using Microsoft.EntityFrameworkCore;
using SharedKernel.Global.Entities;

namespace DAL.Recruitment.Entities;

public class RecruitRankingAnswer
{
    public int RecruitRankingAnswerCode { get; set; }

    public int RecruitJobQuestionCode { get; set; }

    public string AnswerDescription { get; set; }

    public string AnswerDescription_Arabic { get; set; }

    public int RankingAnswerCorrect { get; set; }

    public virtual RecruitJobQuestion RecruitJobQuestionNavigation { get; set; }
}
