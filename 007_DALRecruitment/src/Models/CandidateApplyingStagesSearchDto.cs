/*
 * Optional filters for searching candidate applying stages, added to the QuickSearchDto fields.
 */
using SharedKernel.Global.Dto;

namespace DAL.Recruitment.Models;
public class CandidateApplyingStagesSearchDto : QuickSearchDto
{
    public int? SrchRecruitJobCode { get; set; }
    public int? SrchPersonalInterviewStagesCode { get; set; }
    public int? SrchResultStatus { get; set; }
    public int? SrchUserCode { get; set; }
    /// <summary>
    /// The user is given both as an int and as a string.
    /// </summary>
    public string? StrUserCode { get; set; }
    public int? SrchForeignerUserCode { get; set; }
    /// <summary>
    /// Non-nullable, so an unset value reads as false.
    /// </summary>
    public bool SrchInvetationSent { get; set; }
}
