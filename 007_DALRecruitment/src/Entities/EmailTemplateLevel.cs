/*
 * Join entity linking an email template to a level, also carrying the template type code, each
 * with its own navigation property.
 */
using System.ComponentModel.DataAnnotations;

namespace DAL.Recruitment.Entities;

public class EmailTemplateLevel
{
    [Key]
    public int EmailTemplateLevelCode { get; set; }

    public int EmailTemplateCode { get; set; }

    public byte LevelCode { get; set; }

    public int EmailTemplateTypeCode { get; set; }

    public virtual EmailTemplate EmailTemplateNavigation { get; set; }

    public virtual Level LevelNavigation { get; set; }

    public virtual EmailTemplateType EmailTemplateTypeNavigation { get; set; }
}
