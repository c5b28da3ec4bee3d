/*
 * Adds recruit job search filters to QuickSearchDto. Each filter is nullable except
 * RecruitJobCode, a plain int that is 0 when unset.
 */
using SharedKernel.Global.Dto;

namespace Models.Recruitment
{
    public class RecruitJobSearch : QuickSearchDto
    {
        public int? SrchJobCategoryCode { get; set; }
        public string SrchPositionCode { get; set; }
        public int? SrchEducationStatusCode { get; set; }
        public byte? SrchJobRoleCode { get; set; }
        public byte? SrchContractCode { get; set; }
        public int? SrchWorkSiteCode { get; set; }
        public byte? SrchGenderCode { get; set; }
        public bool? SrchOnlineStatus { get; set; }
        public int RecruitJobCode { get; set; }
    }
}
