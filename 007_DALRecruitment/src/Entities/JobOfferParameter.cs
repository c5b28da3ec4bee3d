/*
 * Entity defining a job offer parameter, ordered by OrderNo and typed by a byte ParameterType,
 * optionally grouped through JobOfferParameterGroupCode, with an active flag and audit columns;
 * offer details and recruit job offer parameters reference it.
 */
namespace DAL.Recruitment.Entities;

public class JobOfferParameter
{
    public int JobOfferParameterCode { get; set; }

    public string Name { get; set; }

    public string Arabic_Name { get; set; }

    public int OrderNo { get; set; }

    public byte ParameterType { get; set; }

    public bool IsActive { get; set; }

    public int CreatedBy { get; set; }

    public DateTime CreationDate { get; set; }

    public int? ModifiedBy { get; set; }

    public DateTime? ModificationDate { get; set; }

    public int? JobOfferParameterGroupCode { get; set; }

    public virtual ICollection<JobOfferDetail> JobOfferDetails { get; set; }

    public virtual ICollection<RecruitJobOfferParameter> RecruitJobOfferParameters { get; set; }

    public virtual JobOfferParameterGroup JobOfferParameterGroupNavigation { get; set; }
}
