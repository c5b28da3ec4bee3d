/*
 * Holds one rating option for a job question: a RatingNumber paired with a RatingSymbolIcon
 * string.
 */
using Microsoft.EntityFrameworkCore;
using SharedKernel.Global.Entities;

namespace DAL.Recruitment.Entities;

public class RecruitRatingAnswer
{
    public int RecruitRatingAnswerCode { get; set; }

    public int RecruitJobQuestionCode { get; set; }

    public int RatingNumber { get; set; }

    public string RatingSymbolIcon { get; set; }

    public virtual RecruitJobQuestion RecruitJobQuestionNavigation { get; set; }
}
