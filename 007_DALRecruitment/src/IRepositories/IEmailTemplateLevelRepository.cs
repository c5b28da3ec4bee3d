/*
 * Declares email template lookup by template type, optionally narrowed by level, general type or
 * job type, plus fetching a template level by its Guid id.
 */
using DAL.Recruitment.Entities;
using DALTATO.ArchitectureBase.IRepositories;
using System;

namespace DAL.Recruitment.IRepositories
{
    public interface IEmailTemplateLevelRepository<EmailTemplateLevel> : IDisposable, IDomainRepository<EmailTemplateLevel>
    {
        EmailTemplateLevel GetById(Guid id);
        EmailTemplate GetEmailTemplate(int templateTypeCode, byte? levelCode = null, byte? generalTypeCode = null);

        EmailTemplate GetEmailTemplateByJobType(int templateTypeCode, byte? generalTypeCode, int? jobTypeCode);

    }
}
