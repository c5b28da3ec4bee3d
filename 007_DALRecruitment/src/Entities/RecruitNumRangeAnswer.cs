/*
 * Holds a numeric range answer for a job question. Either bound, FromNumber or ToNumber, may be
 * null.
 */
using Microsoft.EntityFrameworkCore;
using SharedKernel.Global.Entities;

namespace DAL.Recruitment.Entities;

public class RecruitNumRangeAnswer
{
    public int RecruitNumRangeAnswerCode { get; set; }

    public int RecruitJobQuestionCode { get; set; }

    public int? FromNumber { get; set; }

    public int? ToNumber { get; set; }

    public virtual RecruitJobQuestion RecruitJobQuestionNavigation { get; set; }
}
