/*
 * Link row tying one recruit job to one document type through DocumentTypeCode and the
 * DocumentsTypes navigation.
 */
namespace DAL.Recruitment.Entities;

public class RecruitJobDocumentType
{
    public int RecruitJobDocumentTypeCode { get; set; }
    public int RecruitJobCode { get; set; }
    public int DocumentTypeCode { get; set; }
    public virtual DocumentsTypes DocumentsTypes { get; set; }
    public virtual RecruitJob RecruitJob { get; set; }
}
