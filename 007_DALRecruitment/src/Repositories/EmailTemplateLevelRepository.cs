/*
 * Picks the email template for a template type by falling back through progressively more general
 * rows. A template tied to a level comes first, then one tied to a general type, then the type's
 * IsDefault template. Each query projects into a new EmailTemplate object rather than returning a
 * tracked entity, so changes to the result are never written back. The result is null when even
 * the default is missing. Dispose releases the context in the same way as the other repositories,
 * after which lookups throw.
 */
using DAL.Recruitment.Entities;
using DAL.Recruitment.IRepositories;
using Microsoft.EntityFrameworkCore;
using SharedKernel.Recruitment.Enums;
using DALTATO.ArchitectureBase;
using System;
using System.Linq;

namespace DAL.Recruitment.Repositories
{
    public class EmailTemplateLevelRepository : IEmailTemplateLevelRepository<EmailTemplateLevel>
    {
        private DAL.Recruitment.ApplicationContext.RecruitmentContext _context;
        public EmailTemplateLevelRepository(DAL.Recruitment.ApplicationContext.RecruitmentContext context)
        {
            _context = context;
        }
        public void Add(EmailTemplateLevel entity)
        {
            throw new NotImplementedException();
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);

        }

        protected virtual void Dispose(Boolean disposing)
        {
            if (!disposing)
            {
                return;
            }
            if (_context == null)
                return;
            _context.Dispose();
            _context = null;

        }

        public void Edit(EmailTemplateLevel entity)
        {
            throw new NotImplementedException();
        }

       

       

        public EmailTemplateLevel GetById(Guid id)
        {
            throw new NotImplementedException();
        }


        /// <summary>
        /// Example: with levelCode 2 and no level row for that type, the level query yields null.
        /// With generalTypeCode 1, a template having that type and GeneralTypeCode 1 is returned if
        /// one exists. If not, the type's default is returned. A null levelCode skips straight to
        /// the general step.
        /// </summary>
        public EmailTemplate GetEmailTemplate(int templateTypeCode, byte? levelCode = null, byte? generalTypeCode = null)
        {
            EmailTemplate emailTemplate = null;
            if (levelCode != null)
            {
                // FirstOrDefault has no ordering, so if several level rows match, which template
                // wins is not fixed. The projection reads through EmailTemplateNavigation, so EF
                // translates it into a join.
                emailTemplate = _context.EmailTemplateLevels.Where(p => (int)p.LevelCode == levelCode && p.EmailTemplateTypeCode == templateTypeCode).Select(p => new EmailTemplate()
                {
                    Subject = p.EmailTemplateNavigation.Subject,
                    Body = p.EmailTemplateNavigation.Body,
                    MessageTemplate = p.EmailTemplateNavigation.MessageTemplate,
                    SubjectAppendCode = p.EmailTemplateNavigation.SubjectAppendCode,
                    EmailTemplateTypeCode = p.EmailTemplateNavigation.EmailTemplateTypeCode

                }).FirstOrDefault();

            }
            // Also reached when levelCode was null, not only when the level lookup found nothing.
            if (emailTemplate == null)
            {
                if (generalTypeCode != null)
                {
                    var emailTemplateGeneral = _context.EmailTemplates.Where(p => p.EmailTemplateTypeCode == templateTypeCode).Where(p => p.GeneralTypeCode == generalTypeCode).Select(p => new EmailTemplate()
                    {
                        Subject = p.Subject,
                        Body = p.Body,
                        SubjectAppendCode = p.SubjectAppendCode,
                        EmailTemplateTypeCode = p.EmailTemplateTypeCode,
                        MessageTemplate = p.MessageTemplate
                    }).FirstOrDefault();

                    // A null generalTypeCode, or a general-type miss, falls through to the default
                    // query below.
                    if (emailTemplateGeneral != null)
                    {
                        return emailTemplateGeneral;
                    }
                }
                // هنا في حالة ما ان فيه إيميل تابع لهذه المرحلة او كان الإيميل عام فب الحالتين برجع الإيميل العام الافتراظي
                emailTemplate = _context.EmailTemplates.Where(p => p.EmailTemplateTypeCode == templateTypeCode && p.IsDefault).Select(p => new EmailTemplate()
                {
                    Subject = p.Subject,
                    Body = p.Body,
                    SubjectAppendCode = p.SubjectAppendCode,
                    MessageTemplate = p.MessageTemplate,
                    EmailTemplateTypeCode = p.EmailTemplateTypeCode
                }).FirstOrDefault();
            }
            return emailTemplate;
        }


        /// <summary>
        /// A null generalTypeCode or jobTypeCode drops that filter rather than matching rows where
        /// the column is null. Both steps use SingleOrDefault, which throws
        /// InvalidOperationException when more than one row matches. With both filters null, this
        /// happens for any type that has several templates, and the fallback throws if a type has
        /// several defaults. Unlike GetEmailTemplate, these projections leave MessageTemplate
        /// unset.
        /// </summary>
        public EmailTemplate GetEmailTemplateByJobType(int templateTypeCode, byte? generalTypeCode, int? jobTypeCode)
        {
            var emailTemplate = _context.EmailTemplates.Where(p => p.EmailTemplateTypeCode == templateTypeCode).Where(p => generalTypeCode == null || p.GeneralTypeCode == generalTypeCode).Where(p => jobTypeCode == null || p.JobTypeCode == jobTypeCode).Select(p => new EmailTemplate()
            {
                Subject = p.Subject,
                Body = p.Body,
                SubjectAppendCode = p.SubjectAppendCode,
                EmailTemplateTypeCode = p.EmailTemplateTypeCode
            }).SingleOrDefault();

            // The default is queried only when the filtered lookup found no row at all.
            if (emailTemplate != null)
            {
                return emailTemplate;
            }
            // هنا في حالة ما ان فيه إيميل تابع لهذه المرحلة او كان الإيميل عام فب الحالتين برجع الإيميل العام الافتراظي
            return _context.EmailTemplates.Where(p => p.EmailTemplateTypeCode == templateTypeCode && p.IsDefault).Select(p => new EmailTemplate()
            {
                Subject = p.Subject,
                Body = p.Body,
                SubjectAppendCode = p.SubjectAppendCode,
                EmailTemplateTypeCode = p.EmailTemplateTypeCode
            }).SingleOrDefault();
        }
        public void Remove(EmailTemplateLevel entity)
        {
            throw new NotImplementedException();
        }
    }
}
