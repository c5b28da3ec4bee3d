/*
 * Holds a terms-and-conditions record with bilingual text, subject, attachment, and IsRecruitment
 * and Closed flags, and keeps its own nullable audit fields. EF Core's key convention looks for Id
 * or TermAndConditionId, neither of which matches TermsAndConditionsId, so the key must be set
 * explicitly.
 */
using Microsoft.EntityFrameworkCore;
using SharedKernel.Global.Entities;

namespace DAL.Recruitment.Entities;

public class TermAndCondition
{
    public int TermsAndConditionsId { get; set; }

    public string? TermsAndConditions { get; set; }

    public string? Arabic_TermsAndConditions { get; set; }

    public string? Subject { get; set; }

    public string? Attachment { get; set; }

    public bool IsRecruitment { get; set; }

    public bool Closed { get; set; }

    public int? CreatedBy { get; set; }

    public DateTime? CreationDate { get; set; }

    public int? ModifiedBy { get; set; }

    public DateTime? ModificationDate { get; set; }
}
