/*
 * Stages changes to employee degree rows of a course plan on the shared TrainingContext; the
 * UnitOfWork's Commit saves them. Single and batch Add and Edit are provided. Both Edit forms keep
 * the stored creation audit fields while copying everything else from the caller's entities.
 * Search requires a course plan code and returns nothing without one. Dispose disposes the context
 * it was given.
 */
using DAL.Training.ApplicationContext;
using DAL.Training.Entities;
using DAL.Training.IRepositories;
using DAL.Training.Model;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using SharedKernel.Global.Entities;
using SharedKernel.Training;
using DALTATO.ExtensionMethods;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.Training.Repositories
{
    public class CoursePlanEmployeeDegreeRepo : ICoursePlanEmployeeDegreeRepo<CoursePlanEmployeeDegree>
    {
        private TrainingContext _context;
        public CoursePlanEmployeeDegreeRepo(TrainingContext context)
        {
            _context = context;
        }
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
        #region Save Methods
        public void Add(CoursePlanEmployeeDegree entity)
        {
            _context.CoursePlanEmployeeDegrees.Add(entity);
        }

        /// <summary>
        /// All entities are staged as Added in one call.
        /// </summary>
        public void Add(List<CoursePlanEmployeeDegree> entities)
        {
            _context.CoursePlanEmployeeDegrees.AddRange(entities);
        }

        public void Edit(List<CoursePlanEmployeeDegree> entities)
        {
            // One tracking query loads every stored row whose code appears in the incoming list.
            // Incoming entities with no stored match are skipped, not added.
            _context.CoursePlanEmployeeDegrees.Where(c => entities.Select(p => p.CoursePlanEmployeeDegreeCode).Contains(c.CoursePlanEmployeeDegreeCode)).ToList().ForEach(dbCoursePlanEmployeeDegree =>
            {
                // If the list holds the same code twice, only the first entity with that code is
                // applied.
                var CoursePlanEmployeeDegree = entities.FirstOrDefault(c => c.CoursePlanEmployeeDegreeCode == dbCoursePlanEmployeeDegree.CoursePlanEmployeeDegreeCode);
                // The Audit reference is loaded with its own query for each matched row, so a list
                // of n rows costs n extra queries.
                _context.Entry(dbCoursePlanEmployeeDegree).Reference(p => p.Audit).Load();
                // The stored creation fields are carried over before SetValues so they survive the
                // overwrite.
                CoursePlanEmployeeDegree.Audit.CreationDate = dbCoursePlanEmployeeDegree.Audit.CreationDate;
                CoursePlanEmployeeDegree.Audit.CreatedBy = dbCoursePlanEmployeeDegree.Audit.CreatedBy;
                _context.Entry(dbCoursePlanEmployeeDegree).CurrentValues.SetValues(CoursePlanEmployeeDegree);
                _context.Entry(dbCoursePlanEmployeeDegree.Audit).CurrentValues.SetValues(CoursePlanEmployeeDegree.Audit);
            });
        }

        /// <summary>
        /// Same steps as the batch form for one entity, except that a row with this code must
        /// exist, because the result is dereferenced.
        /// </summary>
        public void Edit(CoursePlanEmployeeDegree entity)
        {
            var dbCoursePlanEmployeeDegree = _context.CoursePlanEmployeeDegrees.SingleOrDefault(c => c.CoursePlanEmployeeDegreeCode == entity.CoursePlanEmployeeDegreeCode);
            _context.Entry(dbCoursePlanEmployeeDegree).Reference(p => p.Audit).Load();
            entity.Audit.CreationDate = dbCoursePlanEmployeeDegree.Audit.CreationDate;
            entity.Audit.CreatedBy = dbCoursePlanEmployeeDegree.Audit.CreatedBy;
            _context.Entry(dbCoursePlanEmployeeDegree).CurrentValues.SetValues(entity);
            _context.Entry(dbCoursePlanEmployeeDegree.Audit).CurrentValues.SetValues(entity.Audit);
        }
        #endregion
        #region Get Methods
        public IEnumerable<CoursePlanEmployeeDegree> GetAll()
        {
            // Unlike the other reads, this query tracks its results. Changes made to the returned
            // entities are saved by the next Commit.
            return _context.CoursePlanEmployeeDegrees.ToList();
        }

        public IList<CoursePlanEmployeeDegree> GetAllSearch(SearchCoursePlanEmployeeDegreeDto search)
        {
            // With a plan code, say 7, only rows of plan 7 are returned. Without one, the second
            // WhereIf applies p => false and the result is an empty list rather than the whole
            // table.
            var query = _context.CoursePlanEmployeeDegrees
                .AsNoTracking()
                .AsQueryable()
                .WhereIf(search.CoursePlanCode.HasValue, p => p.CoursePlanCode == search.CoursePlanCode)
                .WhereIf(!search.CoursePlanCode.HasValue, p => false);

            return query.ToList();
        }


        public CoursePlanEmployeeDegree GetById(int id)
        {
            // Returns null when not found.
            return _context.CoursePlanEmployeeDegrees.AsNoTracking().FirstOrDefault(x => x.CoursePlanEmployeeDegreeCode == id);
        }
        #endregion
        #region Remove Methods
        public void Remove(CoursePlanEmployeeDegree entity)
        {
            _context.CoursePlanEmployeeDegrees.Remove(entity);
        }
        #endregion
    }
}
