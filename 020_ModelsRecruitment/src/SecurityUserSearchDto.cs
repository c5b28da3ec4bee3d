/*
 * Adds user search filters to QuickSearchDto. The admin, active and password-status filters are
 * nullable ints rather than bools, and SrchRecruitResponsibleInterview is a plain int that is 0
 * when unset. Location can be filtered by a single code or by a list.
 */
using System.Collections.Generic;
using SharedKernel.Global.Dto;

namespace Models.Recruitment
{
    public class SecurityUserSearchDto: QuickSearchDto
    {
        public string SrchUserName { get; set; }
        public int? SrchSecurityGroupCode { get; set; }
        public int? SrchIsAdmin { get; set; }
        public int? SrchIsActive { get; set; }
        public int? SrchUserTypeCode { get; set; }
        public int? SrchEmpCode { get; set; }
        public byte? SrchLocationCode { get; set; }
        public List<byte> SrchLocationCodeList { get; set; }
        public List<string> SrchUserSections { get; set; }
        public List<int?> SrchUserEmployees { get; set; }
        public List<int?> LevelCodes { get; set; }
        public int? SrchRandomPasswordStatus { get; set; }
        public int? SrchUserCode { get; set; }
        public string SrchDivitionCode { get; set; }
        public int SrchRecruitResponsibleInterview { get; set; }
    }
}
