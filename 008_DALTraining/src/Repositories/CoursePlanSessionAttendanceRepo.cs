/*
 * Reads and writes course plan session attendance rows through a shared TrainingContext. Add, Edit
 * and Remove only change what the context tracks; nothing here calls SaveChanges, so those changes
 * stay pending until the context is saved. Reads use AsNoTracking and return materialized lists or
 * single rows. Edit keeps the stored creation audit fields and copies everything else from the
 * incoming entity onto the tracked row and its Audit.
 */
using DAL.Training.ApplicationContext;
using DAL.Training.Entities;
using DAL.Training.IRepositories;
using Microsoft.EntityFrameworkCore;
using DALTATO.ExtensionMethods;
using System;
using System.Collections.Generic;
using System.Linq;
using DAL.Training.Model;

namespace DAL.Training.Repositories
{
    public class CoursePlanSessionAttendanceRepo : ICoursePlanSessionAttendanceRepo<CoursePlanSessionAttendance>
    {
        /// <summary>
        /// Set once by the constructor and disposed by this repository; it is null after Dispose,
        /// so the instance must not be used again.
        /// </summary>
        private TrainingContext _context;


        #region Constructors
        public CoursePlanSessionAttendanceRepo(TrainingContext context)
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

        /// <summary>
        /// Disposes the context it was given, so any other holder of the same context loses it too;
        /// the null check makes a second Dispose do nothing.
        /// </summary>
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
        public void Add(CoursePlanSessionAttendance entity)
        {
            _context.CoursePlanSessionAttendances.Add(entity);
        }
        public void Add(List<CoursePlanSessionAttendance> entities)
        {
            _context.CoursePlanSessionAttendances.AddRange(entities);
        }

        /// <summary>
        /// Expects a stored row with the same code and a non-null Audit on the incoming entity.
        /// CreationDate and CreatedBy are copied from the stored Audit onto the incoming one first,
        /// so the SetValues calls that follow keep them instead of overwriting them.
        /// </summary>
        public void Edit(CoursePlanSessionAttendance entity)
        {
            var coursePlanSessionAttendance = _context.CoursePlanSessionAttendances.SingleOrDefault(c => c.CoursePlanSessionAttendanceCode == entity.CoursePlanSessionAttendanceCode);
            // Audit is a navigation, so it is loaded explicitly before its fields are read.
            _context.Entry(coursePlanSessionAttendance).Reference(p => p.Audit).Load();
            entity.Audit.CreationDate = coursePlanSessionAttendance.Audit.CreationDate;
            entity.Audit.CreatedBy = coursePlanSessionAttendance.Audit.CreatedBy;
            _context.Entry(coursePlanSessionAttendance).CurrentValues.SetValues(entity);
            // SetValues on the parent entry copies only its own properties, so Audit gets a
            // separate SetValues call.
            _context.Entry(coursePlanSessionAttendance.Audit).CurrentValues.SetValues(entity.Audit);

        }

        /// <summary>
        /// Loads every stored row whose code appears in the list in one query; list items with no
        /// stored row are skipped without error. If two items share a code, FirstOrDefault applies
        /// only the first.
        /// </summary>
        public void Edit(List<CoursePlanSessionAttendance> entities)
        {
            _context.CoursePlanSessionAttendances
                .Where(c => entities.Select(p => p.CoursePlanSessionAttendanceCode).Contains(c.CoursePlanSessionAttendanceCode))
                .ToList()
                .ForEach(dbCoursePlanSessionAttendance =>
                        {
                            var coursePlanSessionAttendance = entities.FirstOrDefault(c => c.CoursePlanSessionAttendanceCode == dbCoursePlanSessionAttendance.CoursePlanSessionAttendanceCode);
                            // Each row's Audit is loaded one query at a time inside the loop.
                            _context.Entry(dbCoursePlanSessionAttendance).Reference(p => p.Audit).Load();
                            coursePlanSessionAttendance.Audit.CreationDate = dbCoursePlanSessionAttendance.Audit.CreationDate;
                            coursePlanSessionAttendance.Audit.CreatedBy = dbCoursePlanSessionAttendance.Audit.CreatedBy;
                            _context.Entry(dbCoursePlanSessionAttendance).CurrentValues.SetValues(coursePlanSessionAttendance);
                            _context.Entry(dbCoursePlanSessionAttendance.Audit).CurrentValues.SetValues(coursePlanSessionAttendance.Audit);
                        });
        }
        public IEnumerable<CoursePlanSessionAttendance> GetAll()
        {
            return _context.CoursePlanSessionAttendances.AsNoTracking().ToList();
        }

        /// <summary>
        /// Quick search and filtered search do not combine: IsQuickSearch chooses one of the two
        /// branches. In quick search with empty or null text no filter is added and every row is
        /// returned.
        /// </summary>
        public List<CoursePlanSessionAttendance> GetAllSearch(SearchCoursePlanSessionAttendanceDto search)
        {
            var query = _context.CoursePlanSessionAttendances
            .AsNoTracking()
            .AsQueryable();

            if (!search.IsQuickSearch)
            {
                // WhereIf gets each field's HasValue as its condition. The date pair keeps plans
                // lying inside the range, e.g. FromDate 1 March and ToDate 31 March keep a plan
                // from 5 to 20 March but drop one from 25 March to 2 April.
                query = query
                    .WhereIf(search.CoursePlanCode.HasValue, p => p.CoursePlanSession.CoursePlanCode == search.CoursePlanCode)
                    .WhereIf(search.FromDate.HasValue, p => p.CoursePlanSession.CoursePlan.FromDate >= search.FromDate)
                    .WhereIf(search.ToDate.HasValue, p => p.CoursePlanSession.CoursePlan.ToDate <= search.ToDate)
                    .WhereIf(search.ExternalTrainerCode.HasValue, p => p.CoursePlanSession.CoursePlan.ExternalTrainerCode == search.ExternalTrainerCode)
                    .WhereIf(search.InternalTrainerCode.HasValue, p => p.CoursePlanSession.CoursePlan.InternalTrainerCode == search.InternalTrainerCode);

            }
            else if (search.IsQuickSearch && !string.IsNullOrEmpty(search.SrchQuickSearch))
            {
                // A row matches when the text appears in any of the course's names or text fields
                // or in either trainer's names.
                query = query
                    .Where(p => p.CoursePlanSession.CoursePlan.Course.Arabic_Name.Contains(search.SrchQuickSearch)
                        || p.CoursePlanSession.CoursePlan.Course.Name.Contains(search.SrchQuickSearch)
                        || p.CoursePlanSession.CoursePlan.Course.CourseDescription.Contains(search.SrchQuickSearch)
                        || p.CoursePlanSession.CoursePlan.Course.CourseRequirments.Contains(search.SrchQuickSearch)
                        || p.CoursePlanSession.CoursePlan.Course.CourseInfo.Contains(search.SrchQuickSearch)
                        || p.CoursePlanSession.CoursePlan.Course.CourseContents.Contains(search.SrchQuickSearch)
                        || p.CoursePlanSession.CoursePlan.InternalTrainer.Name.Contains(search.SrchQuickSearch)
                        || p.CoursePlanSession.CoursePlan.InternalTrainer.Arabic_Name.Contains(search.SrchQuickSearch)
                        || p.CoursePlanSession.CoursePlan.ExternalTrainer.Name.Contains(search.SrchQuickSearch)
                        || p.CoursePlanSession.CoursePlan.ExternalTrainer.Arabic_Name.Contains(search.SrchQuickSearch));
            }
            return query
                .ToList();
        }

        /// <summary>
        /// Returns null when no row has this code; the result is not tracked, so editing it does
        /// nothing until it goes through Edit.
        /// </summary>
        public CoursePlanSessionAttendance GetById(int id)
        {
            return _context.CoursePlanSessionAttendances
                .AsNoTracking()
                .FirstOrDefault(x => x.CoursePlanSessionAttendanceCode == id
            );
        }

        /// <summary>
        /// Marks the entity for deletion; the row is deleted only when the context is saved.
        /// </summary>
        public void Remove(CoursePlanSessionAttendance entity)
        {
            _context.CoursePlanSessionAttendances.Remove(entity);
        }

        #endregion
    }
}
