/*
 * Optional filters for a job's candidate list, added to the QuickSearchDto fields.
 */
using SharedKernel.Global.Dto;

namespace DAL.Recruitment.Models;

public class RecruitJobCandidatesSearchDto : QuickSearchDto
{
    public int? SrchRecruitJobCode { get; set; }
    public int? SrchHiredStatusCode { get; set; }
    public byte? SrchKillerQuestion { get; set; }
    /// <summary>
    /// Answer grade and date filters each come as a From/To pair of nullable values, so either end
    /// can be left open.
    /// </summary>
    public int? SrchAnswerGradeFrom { get; set; }
    public int? SrchAnswerGradeTo { get; set; }
    public DateTime? SrchFromDate { get; set; }
    public DateTime? SrchToDate { get; set; }
    public int? SrchUserCode { get; set; }
    public string? StrUserCode { get; set; }
    public int? SrchForeignerUserCode { get; set; }
    public bool? SrchHaveOffers { get; set; }
    public byte? SrchEvaluationStatus { get; set; }
    /// <summary>
    /// Starts as an empty list through a collection expression.
    /// </summary>
    public List<string> CountryName { get; set; } = [];
    public List<int> ForeignerUsersCodeHaveApprovalReq { get; set; }
    /// <summary>
    /// Non-nullable bool, so it reads as false unless set.
    /// </summary>
    public bool IsByHireCandidateRequest { get; set; }
    public byte? SrchAiApprovalStatus { get; set; }
}
