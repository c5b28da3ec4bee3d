/*
 * Email template entity holding subject and body text, belonging to one EmailTemplateType through
 * EmailTemplateTypeCode and linked to levels through EmailTemplateLevel rows.
 */
namespace DAL.Recruitment.Entities;

public class EmailTemplate
{
    public int EmailTemplateCode { get; set; }

    public string Name { get; set; }

    public string Arabic_Name { get; set; }

    public int EmailTemplateTypeCode { get; set; }

    public string Subject { get; set; }

    public string Body { get; set; }

    public bool IsDefault { get; set; }

    /// <summary>
    /// The three codes below are nullable, so a template may leave any of them unset.
    /// </summary>
    public int? SubjectAppendCode { get; set; }

    public byte? GeneralTypeCode { get; set; }

    public int? JobTypeCode { get; set; }
    public string MessageTemplate { get; set; }

    public virtual EmailTemplateType EmailTemplateType { get; set; }

    public virtual ICollection<EmailTemplateLevel> EmailTemplateLevels { get; set; }
}
