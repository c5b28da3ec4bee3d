/*
 * Contact entry for a recruit employee: the contact type code with its display name, the value and
 * a default flag, plus current page index and page count fields.
 */
namespace Models.Recruitment
{
    public class RecruitEmployeeContactDto
    {
        public int? RecruitEmployeeContactCode { get; set; }
        public int RecruitEmployeeCode { get; set; }
        public int ContactTypeCode { get; set; }
        public string ContactValue { get; set; }
        public bool IsDefault { get; set; }
        public string ContactTypeName { get; set; }
        public int CurrentPageIndex { get; set; }
        public int PageCount { get; set; }
    }
}
