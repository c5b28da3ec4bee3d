/*
 * Audited lookup of hiring rejection reasons in English and optional Arabic, referenced by hiring
 * detail rows.
 */
using SharedKernel.Global.Entities;

namespace DAL.Recruitment.Entities;

public class ReasonsRejectHiring : IAudit
{
	public int RejectHiringCode { get; set; }
	public string Name { get; set; }
	public string? Arabic_Name { get; set; }
    public virtual ICollection<HirinigDetails> Rec_HirinigDetails { get; set; }

    public virtual CreateModify Audit { get; set; }
}
