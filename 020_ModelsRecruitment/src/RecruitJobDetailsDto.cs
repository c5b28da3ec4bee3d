/*
 * Read view of a recruit job that carries display names such as JobCategoryName, ContractName and
 * WorkSiteName where RecruitJobDto carries the matching codes. Working hours, salary and
 * experience are each held as two separate nullable bounds, so either end of a range may be
 * missing.
 */
using System;

namespace Models.Recruitment
{
public class RecruitJobDetailsDto
    {
    public int? RecruitJobCode { get; set; }
    public string JobCategoryName { get; set; }
    public string JobRoleName { get; set; }
    public string JobTypeName { get; set; }
    public string PositionName { get; set; }
    public string ContractName { get; set; }
    public string WorkSiteName { get; set; }
    public byte GenderCode { get; set; }
    public byte ConstantJobLocation { get; set; }
    public byte InternalJob { get; set; }
    public int? MinWorkingHours { get; set; }
    public int? MaxWorkingHours { get; set; }
    public decimal? JobSalaryFrom { get; set; }
    public decimal? JobSalaryTo { get; set; }
    public DateTime? LastApplayDate { get; set; }
    public string JobDescription { get; set; }
    public bool Negotiable { get; set; }
    public int? AvailablePositions { get; set; }
    public string FilePath { get; set; }
    public string PositionCode { get; set; }
    public int? FromExperience { get; set; }
    public int? ToExperience { get; set; }    
    }
}
