/*
 * Entity for an email template with bilingual names, subject, body and message template.
 * EmailTemplateTypeCode and its navigation give the type, the nullable codes are optional links,
 * and IsDefault flags a default template.
 */
namespace DAL.AdditionalHR.Entities;

public class EmailTemplate
{
    public int EmailTemplateCode { get; set; }
    public string Name { get; set; } = null!;
    public string Arabic_Name { get; set; } = null!;
    public int EmailTemplateTypeCode { get; set; }
    public string Subject { get; set; } = null!;
    public string Body { get; set; } = null!;
    public bool IsDefault { get; set; }
    public int? SubjectAppendCode { get; set; }
    public byte? GeneralTypeCode { get; set; }
    public int? JobTypeCode { get; set; }
    public string MessageTemplate { get; set; } = null!;

    public virtual EmailTemplateType EmailTemplateType { get; set; } = null!;
}
