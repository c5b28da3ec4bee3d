/*
 * Work experience entry for a recruit employee, with company name, domain and size, position, job
 * name and description, and an optional date range with a TillNow flag. It also holds an IsHotel
 * flag with area and room number, optional previous salary and average service allowance, an
 * optional RecruitJobCode, and Audit for creation and modification data.
 */
using SharedKernel.Global.Dto;

namespace Models.Recruitment
{
    public class RecruitEmployeeExperianceDto
    {
        public int? RecruitEmployeeExperianceCode { get; set; }
        public int RecruitEmployeeCode { get; set; }
        public string CompanyName { get; set; }
        public int CompanyDomainCode { get; set; }
        public int? CompanySizeCode { get; set; }
        public string PositionCode { get; set; }
        public DateTime? FromDate { get; set; }
        public DateTime? ToDate { get; set; }
        public bool TillNow { get; set; }
        public string JobDescription { get; set; }
        public string JobName { get; set; }
        public string PositionName { get; set; }
        public string CompanyDomainName { get; set; }
        public string CompanySize { get; set; }
        public bool IsHotel { get; set; }
        public string Area { get; set; }
        public double? PreviousSalary { get; set; }
        public double? AverageServiceAllowance { get; set; }
        public int? RoomNumber { get; set; }
        public int? RecruitJobCode { get; set; }
        public CreateModifyDto Audit { get; set; }
    }
}
