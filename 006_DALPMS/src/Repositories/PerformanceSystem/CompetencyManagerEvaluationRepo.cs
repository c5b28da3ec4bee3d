/*
 * Stages changes and reads for competency manager evaluations, keyed by
 * CompetencyTypeSettingDetailCode, together with their hierarchy rows and manager users, each user
 * owning a list of employee rows. Reads are no-tracking, so the entities they return are detached;
 * the remove methods attach them by marking them Deleted. No method saves; the caller saves the
 * PMSContext after staging. Employee rows are deleted before the users that own them, and user
 * edits replace the employee list rather than merging it.
 */
using DAL.PMS.ApplicationContext;
using DAL.PMS.Entities.PerformanceSystem;
using DAL.PMS.IRepositories.PerformanceSystem;
using Microsoft.EntityFrameworkCore;

namespace DAL.PMS.Repositories.PerformanceSystem
{
    public class CompetencyManagerEvaluationRepo : ICompetencyManagerEvaluationRepo<CompetencyManagerEvaluation>,IDisposable
    {
        private PMSContext _context;
        public CompetencyManagerEvaluationRepo(PMSContext context)
        {
            _context = context;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes the injected context; once _context is null further calls return early and
        /// every other method would throw.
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
        public void Add(CompetencyManagerEvaluation entity)
        {
            _context.CompetencyManagerEvaluations.Add(entity);
        }

        public void AddRangeCompetencyManagerUser(List<CompetencyManagerUser> entities)
        {
            _context.CompetencyManagerUsers.AddRange(entities);
        }
        public void AddRangeCompetencyManagerHierarchies(List<CompetencyManagerHierarchy> entities)
        {
            _context.CompetencyManagerHierarchies.AddRange(entities);
        }

        public void RemoveRangeCompetencyManagerHierarchyData(List<CompetencyManagerHierarchy> competencyManagerHierarchies)
        {
            _context.CompetencyManagerHierarchies.RemoveRange(competencyManagerHierarchies);
        }

        public void Edit(CompetencyManagerEvaluation entity)
        {
            // Matches on CompetencyTypeSettingDetailCode, the same key GetById and CheckSavedById
            // use; SingleOrDefault throws if two evaluations share it.
            var itemDetail = _context.CompetencyManagerEvaluations.SingleOrDefault(c => c.CompetencyTypeSettingDetailCode == entity.CompetencyTypeSettingDetailCode);
            _context.Entry(itemDetail).Reference(p => p.Audit).Load();
            // Keeps the stored creation date and creator so SetValues does not overwrite them;
            // hierarchies and users are not touched here and go through the separate range
            // methods.
            entity.Audit.CreationDate = itemDetail.Audit.CreationDate;
            entity.Audit.CreatedBy = itemDetail.Audit.CreatedBy;
            _context.Entry(itemDetail).CurrentValues.SetValues(entity);
            _context.Entry(itemDetail.Audit).CurrentValues.SetValues(entity.Audit);
        }

        public IQueryable<CompetencyManagerEvaluation> GetAllQueryable()
        {
            return _context.CompetencyManagerEvaluations.AsNoTracking().AsQueryable();
        }

        public IQueryable<CompetencyManagerUser> GetAllCompetencyManagerUserQueryable()
        {
            return _context.CompetencyManagerUsers.AsNoTracking().AsQueryable();
        }
        public CompetencyManagerEvaluation GetById(int id)
        {
            // The split query loads hierarchies, users and each user's employees in separate round
            // trips; these loaded collections are what RemoveRelatedData reads.
            return _context.CompetencyManagerEvaluations.AsNoTracking().AsSplitQuery().Include(p => p.CompetencyManagerHierarchies).Include(p => p.CompetencyManagerUsers).ThenInclude(p => p.CompetencyManagerUserEmployees).FirstOrDefault(x => x.CompetencyTypeSettingDetailCode == id);
        }

        public bool CheckSavedById(int id)
        {
            // Any becomes an existence check, so no rows are materialized.
            return _context.CompetencyManagerEvaluations.AsNoTracking().Any(p => p.CompetencyTypeSettingDetailCode == id);
        }

        public CompetencyManagerUser GetCompetencyManagerUser(int competencyManagerUserCode)
        {
            return _context.CompetencyManagerUsers.AsNoTracking().Include(p => p.CompetencyManagerUserEmployees).FirstOrDefault(x => x.CompetencyManagerUserCode == competencyManagerUserCode);
        }

        public List<CompetencyManagerUserEmployee> GetCompetencyManagerUserEmployees(int competencyManagerUserCode)
        {
            return _context.CompetencyManagerUserEmployees.AsNoTracking().Where(x => x.CompetencyManagerUserCode == competencyManagerUserCode).ToList(); ;
        }

        public void RemoveRelatedData(CompetencyManagerEvaluation competencyManager)
        {
            // Null or empty collections are skipped, for example on an evaluation loaded without
            // includes.
            if (competencyManager.CompetencyManagerHierarchies != null && competencyManager.CompetencyManagerHierarchies.Count > 0)
            {
                _context.CompetencyManagerHierarchies.RemoveRange(competencyManager.CompetencyManagerHierarchies);
            }
            if (competencyManager.CompetencyManagerUsers != null && competencyManager.CompetencyManagerUsers.Count > 0)
            {
                // Flattens employees across all users, so two users with 2 and 3 employees give 5
                // rows, removed before the users that reference them.
                var competencyManagerUserEmployees = competencyManager.CompetencyManagerUsers.SelectMany(p=>p.CompetencyManagerUserEmployees).ToList();
                if (competencyManagerUserEmployees != null && competencyManagerUserEmployees.Count > 0)
                {
                    _context.CompetencyManagerUserEmployees.RemoveRange(competencyManagerUserEmployees);
                }
                _context.CompetencyManagerUsers.RemoveRange(competencyManager.CompetencyManagerUsers);
            }
        }

        public void AddCompetencyManagerUser(CompetencyManagerUser entity)
        {
            _context.CompetencyManagerUsers.Add(entity);
        }
        
        public void EditCompetencyManagerUser(CompetencyManagerUser entity)
        {
            // Reads the current employee rows from the database by user code, not from the
            // incoming entity, so rows the caller dropped are deleted too.
            var competencyManagerUserEmployee = _context.CompetencyManagerUserEmployees.Where(p => p.CompetencyManagerUserCode == entity.CompetencyManagerUserCode).ToList();
            if (competencyManagerUserEmployee != null && competencyManagerUserEmployee.Count > 0)
            {
                _context.CompetencyManagerUserEmployees.RemoveRange(competencyManagerUserEmployee);
            }

            // When EvaluateAllEmployee is true nothing is re-added, so a user with 3 stored rows
            // ends with 0; when it is false, the same user sent with 2 rows ends with those 2.
            if (!entity.EvaluateAllEmployee)
            {
                _context.CompetencyManagerUserEmployees.AddRange(entity.CompetencyManagerUserEmployees);
            }

            // The user row is fetched tracked and its scalar values overwritten from the incoming
            // entity; SetValues does not copy navigation collections.
            var itemDetail = _context.CompetencyManagerUsers.SingleOrDefault(c => c.CompetencyManagerUserCode == entity.CompetencyManagerUserCode);
            _context.Entry(itemDetail).CurrentValues.SetValues(entity);
        }

        public void RemoveCompetencyManagerUser(CompetencyManagerUser competencyManagerUser)
        {
            // Employee rows go first, so the user delete does not leave rows pointing at a removed
            // user.
            if (competencyManagerUser.CompetencyManagerUserEmployees != null && competencyManagerUser.CompetencyManagerUserEmployees.Count > 0)
            {
                _context.CompetencyManagerUserEmployees.RemoveRange(competencyManagerUser.CompetencyManagerUserEmployees);
            }
            _context.CompetencyManagerUsers.Remove(competencyManagerUser);
        }
    }
}
