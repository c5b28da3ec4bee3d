/*
 * Audited lookup entity for a document type, with flags that control whether it shows in, and is
 * mandatory for, a new hire request; recruit jobs link to it.
 */
using SharedKernel.Global.Entities;

namespace DAL.Recruitment.Entities;

public class DocumentsTypes : IAudit
{
    public int DocumentTypeCode { get; set; }

    public string Name { get; set; }

    public string Arabic_Name { get; set; }

    public int? CentralCode { get; set; }

    public string Serial { get; set; }

    public DateTime? MDT { get; set; }
    public bool ShowInNewHireRequest { get; set; }
    public bool MandatoryInNewHireRequest { get; set; }

    public virtual CreateModify Audit { get; set; }

    public virtual ICollection<RecruitJobDocumentType> RecruitJobDocumentTypes { get; set; }
}
