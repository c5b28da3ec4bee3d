/*
 * Entity for an email template type, keyed explicitly by EmailTemplateTypeCode, with bilingual
 * names, module and request links, and its templates; the templates collection starts empty.
 */
using System.ComponentModel.DataAnnotations;

namespace DAL.AdditionalHR.Entities;

public class EmailTemplateType
{
    [Key]
    public int EmailTemplateTypeCode { get; set; }
    public string Name { get; set; } = null!;
    public string Arabic_Name { get; set; } = null!;
    public bool IsEditable { get; set; }
    public int AppModuleCode { get; set; }
    public int? RequestTypeCode { get; set; }
    public bool HaveUserAccount { get; set; }

    public virtual ICollection<EmailTemplate> EmailTemplates { get; set; } = new List<EmailTemplate>();
}
