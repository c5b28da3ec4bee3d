/*
 * Reads job-answer records through an Entity Framework context passed to the constructor, and
 * fills a question object with its template from the database. The repository owns that context:
 * disposing the repository disposes the context and clears the field. Every query uses
 * AsNoTracking, so the returned entities are not tracked by the context.
 */
using DAL.Recruitment.ApplicationContext;
using DAL.Recruitment.Entities;
using Microsoft.EntityFrameworkCore;
using DALTATO.ArchitectureBase.IRepositories;
using System;
using System.Collections.Generic;
using System.Linq;
using DAL.Recruitment.IRepositories;

namespace DAL.Recruitment.Repositories
{
    public class RecruitJobAnswerRepository : IRecruitJobAnswerRepository<RecruitJobAnswer>
    {
        private RecruitmentContext _context;

        public RecruitJobAnswerRepository(RecruitmentContext context)
        {
            _context = context;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);

        }

        /// <summary>
        /// Only the disposing path releases the context, and the null check turns a second Dispose
        /// call into a no-op.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
            {
                return;
            }

            if (_context == null)
            {
                return;
            }

            _context.Dispose();
            _context = null;
        }

        public List<RecruitJobAnswer> GetLstRecruitJobAnswer(int foreignerUserCode, int recruitJobCode)
        {
            // AsSplitQuery loads each Include with its own SQL query instead of one joined query;
            // the result is one user's answers for one job.
            return _context.RecruitJobAnswers.AsNoTracking().AsSplitQuery()
                .Include(p => p.RecruitJobNavigation).Include(p=>p.QuestionTemplateNavigation).Where(p => p.ForeignerUserCode == foreignerUserCode &&
                                     p.RecruitJobCode == recruitJobCode).ToList();
        }

        public List<RecruitJobAnswer> GetRecruitJobAnswersForUser(int recruitJobCode, int userCode) 
        {
            // Each result is a new object holding only AnswerGrade and IsTrue; its other
            // properties keep their defaults.
            return _context.RecruitJobAnswers.AsNoTracking()
                .Where(p=>p.ForeignerUserCode == userCode && p.RecruitJobCode ==recruitJobCode )
                .Select(p=> new RecruitJobAnswer 
                { 
                    AnswerGrade = p.AnswerGrade ,
                    IsTrue = p.IsTrue,
                }).ToList();
        }

        public void GetQuestionTemplate(RecruitJobQuestion entities)
        {
            // With IsAnswerChanged set, the template is reached through the stored question found
            // by RecruitJobQuestionCode; otherwise it is looked up directly by
            // QuestionTemplateCode.
            if (entities.IsAnswerChanged)
            {
                var question = _context.RecruitJobQuestions.AsNoTracking()
                   .Include(x => x.QuestionTemplateNavigation)
                   .ThenInclude(x => x.MultiChoiceAnswers)
                   .Where(x => x.RecruitJobQuestionCode == entities.RecruitJobQuestionCode)
                   .FirstOrDefault();
                entities.QuestionTemplateNavigation = question.QuestionTemplateNavigation;
                // QuestionKind is copied from the template only on this branch.
                entities.QuestionKind = (int)entities.QuestionTemplateNavigation.QuestionKind;
            }
            else 
            {
                var question = _context.Rec_QuestionTemplates.AsNoTracking()
                    .Include(p=>p.MultiChoiceAnswers)
                    .Where(x => x.QuestionTemplateCode == entities.QuestionTemplateCode)
                   .FirstOrDefault();
                // The passed object is changed in place; nothing is returned.
                entities.QuestionTemplateNavigation = question;
            }



        }
    }
}
