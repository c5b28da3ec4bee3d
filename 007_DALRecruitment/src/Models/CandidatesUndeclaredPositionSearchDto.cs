/*
 * Search input for candidates against a position, identified by a string position code plus
 * recruit employee and job codes.
 */
using SharedKernel.Global.Dto;

namespace DAL.Recruitment.Models
{
    public class CandidatesUndeclaredPositionSearchDto : QuickSearchDto
    {
        public string PositionCode { get; set; } = null!;
        public int RecruitEmployeeCode { get; set; }
        public int RecruitJobCode { get; set; }
    }
}
