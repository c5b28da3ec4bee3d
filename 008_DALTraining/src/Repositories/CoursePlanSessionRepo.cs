/*
 * Reads and writes course plan sessions through a shared TrainingContext and checks for clashing
 * session dates. Add, Edit and Remove only change what the context tracks, and those changes wait
 * for the context to be saved. Reads use AsNoTracking, and the search returns one page chosen by
 * the request's PagingRequest. Edit keeps the stored creation audit fields and copies the rest of
 * the incoming entity onto the tracked row.
 */
using DAL.Training.ApplicationContext;
using DAL.Training.Entities;
using DAL.Training.IRepositories;
using Microsoft.EntityFrameworkCore;
using DALTATO.ExtensionMethods;
using DALTATO.ExtensionMethods.Paging;
using DAL.Training.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.Training.Repositories
{
    public class CoursePlanSessionRepo : ICoursePlanSessionRepo<CoursePlanSession>
    {
        /// <summary>
        /// Disposed by this repository and set to null afterwards, so the instance is unusable
        /// after Dispose.
        /// </summary>
        private TrainingContext _context;


        #region Constructors
        public CoursePlanSessionRepo(TrainingContext context)
        {
            _context = context;
        }

        #endregion

        #region Dispose

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
                return;

            if (_context == null)
                return;

            _context.Dispose();
            _context = null;
        }
        #endregion

        #region Base Methods
        public void Add(CoursePlanSession entity)
        {
            _context.CoursePlanSessions.Add(entity);
        }


        /// <summary>
        /// Expects a stored session with the same code and an incoming Audit. The stored
        /// CreationDate and CreatedBy are copied onto the incoming Audit before SetValues, so
        /// creation information survives the update; Audit is loaded and set separately because it
        /// is a navigation.
        /// </summary>
        public void Edit(CoursePlanSession entity)
        {
            var coursePlanSession = _context.CoursePlanSessions.SingleOrDefault(c => c.CoursePlanSessionCode == entity.CoursePlanSessionCode);
            _context.Entry(coursePlanSession).Reference(p => p.Audit).Load();
            entity.Audit.CreationDate = coursePlanSession.Audit.CreationDate;
            entity.Audit.CreatedBy = coursePlanSession.Audit.CreatedBy;
            _context.Entry(coursePlanSession).CurrentValues.SetValues(entity);
            _context.Entry(coursePlanSession.Audit).CurrentValues.SetValues(entity.Audit);

        }

        public IEnumerable<CoursePlanSession> GetAll()
        {
            return _context.CoursePlanSessions.AsNoTracking().ToList();
        }

        /// <summary>
        /// IsQuickSearch chooses either the field filters or the text search, never both. Quick
        /// search with empty text applies no filter and pages over every session.
        /// </summary>
        public PagingResult<CoursePlanSession> GetAllSearch(SearchCoursePlanSessionDto search)
        {
            var query = _context.CoursePlanSessions
            .AsNoTracking()
            .AsQueryable();

            if (!search.IsQuickSearch)
            {
                // Each condition is applied only when its nullable field has a value; with none
                // set, all sessions are paged.
                query = query
                    .WhereIf(search.CoursePlanCode.HasValue, p => p.CoursePlanCode == search.CoursePlanCode)
                    .WhereIf(search.InternalTrainerCode.HasValue, p => p.CoursePlan.InternalTrainerCode == search.InternalTrainerCode)
                    .WhereIf(search.ExternalTrainerCode.HasValue, p => p.CoursePlan.ExternalTrainerCode == search.ExternalTrainerCode);

            }
            else if (search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch))
            {
                // A session matches when the text occurs in any of the course's name and text
                // fields or in the internal or external trainer's names.
                query = query
                    .Where(p => p.CoursePlan.Course.Arabic_Name.Contains(search.SrchQuickSearch)
                        || p.CoursePlan.Course.Name.Contains(search.SrchQuickSearch)
                        || p.CoursePlan.Course.CourseDescription.Contains(search.SrchQuickSearch)
                        || p.CoursePlan.Course.CourseRequirments.Contains(search.SrchQuickSearch)
                        || p.CoursePlan.Course.CourseInfo.Contains(search.SrchQuickSearch)
                        || p.CoursePlan.Course.CourseContents.Contains(search.SrchQuickSearch)
                        || p.CoursePlan.InternalTrainer.Name.Contains(search.SrchQuickSearch)
                        || p.CoursePlan.InternalTrainer.Arabic_Name.Contains(search.SrchQuickSearch)
                        || p.CoursePlan.ExternalTrainer.Name.Contains(search.SrchQuickSearch)
                        || p.CoursePlan.ExternalTrainer.Arabic_Name.Contains(search.SrchQuickSearch));
            }
            // Page size and position come entirely from search.PagingRequest.
            return query.ToPagingResult<CoursePlanSession>(search.PagingRequest);
        }

        /// <summary>
        /// Returns null if no session has this code; the entity is untracked.
        /// </summary>
        public CoursePlanSession GetById(int id)
        {
            return _context.CoursePlanSessions
                .AsNoTracking()
                .FirstOrDefault(x => x.CoursePlanSessionCode == id
            );
        }

        public void Remove(CoursePlanSession entity)
        {
            _context.CoursePlanSessions.Remove(entity);
        }

        #endregion
        /// <summary>
        /// True when another session of the same plan already has exactly this SessionDate, time
        /// part included. Passing the session's own code excludes it, so saving session 12 of plan
        /// 5 with its unchanged date returns false, while checking the same date with no code
        /// returns true.
        /// </summary>
        public bool CheckIfCoursePlanSessionDateDuplicated(int coursePlanCode, DateTime sessionDate, int? coursePlanSessionCode)
        {
            if (!coursePlanSessionCode.HasValue)
                return _context.CoursePlanSessions
                    .AsNoTracking()
                    .Any(x => x.CoursePlanCode == coursePlanCode
                        && x.SessionDate == sessionDate);
            else
                return _context.CoursePlanSessions
                    .AsNoTracking()
                    .Any(x => x.CoursePlanCode == coursePlanCode
                        && x.SessionDate == sessionDate
                        && x.CoursePlanSessionCode != coursePlanSessionCode);
        }
    }
}
