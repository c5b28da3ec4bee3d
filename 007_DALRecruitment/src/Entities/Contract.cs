/*
 * Entity for a contract type holding optional period, probation and grouping values, referenced by
 * recruit jobs.
 */
namespace DAL.Recruitment.Entities;

public class Contract
{
    /// <summary>
    /// The key is a byte, so contract codes range from 0 to 255.
    /// </summary>
    public byte ContractCode { get; set; }

    public string Name { get; set; }

    public string Arabic_Name { get; set; }

    public byte? Period { get; set; }

    public double? Probation { get; set; }

    public int? ProbationDurationByDays { get; set; }

    public string WDName { get; set; }

    public bool? FixedTerm { get; set; }

    public bool? Closed { get; set; }

    public int? ContractGroupCode { get; set; }

    public int? MappingCode { get; set; }

    public virtual ICollection<RecruitJob> RecruitJobs { get; set; }
    
}
