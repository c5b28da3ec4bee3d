/*
 * Entity for an email template type owned by one AppModule through AppModuleCode, grouping its
 * templates and template levels and flagging whether it is editable.
 */
using System.ComponentModel.DataAnnotations;

namespace DAL.Recruitment.Entities;

public class EmailTemplateType
{
    [Key]
    public int EmailTemplateTypeCode { get; set; }
    public string Name { get; set; }

    public string Arabic_Name { get; set; }

    public bool IsEditable { get; set; }

    public int AppModuleCode { get; set; }
    /// <summary>
    /// Nullable, so a type need not be tied to a request type.
    /// </summary>
    public int? RequestTypeCode { get; set; }

    public bool HaveUserAccount { get; set; }
 
    public virtual ICollection<EmailTemplate> EmailTemplates { get; set; }
    
    public virtual AppModule AppModule { get; set; }

    public virtual ICollection<EmailTemplateLevel> EmailTemplateLevels { get; set; }
}
