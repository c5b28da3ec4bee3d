/*
 * Entity for an application module, keyed by AppModuleCode through the Key attribute, that owns
 * the email template types referring back to it.
 */
using System.ComponentModel.DataAnnotations;

namespace DAL.Recruitment.Entities;

public class AppModule
{
    public AppModule()
    {
    }

    [Key]
    public int AppModuleCode { get; set; }

    public string Name { get; set; }

    public string Arabic_Name { get; set; }

    public bool IsLicensed { get; set; }

    public string LicenseNumber { get; set; }

    public bool IntegrateWithLedger { get; set; }

    public virtual ICollection<EmailTemplateType> EmailTemplateTypes { get; set; }
}
