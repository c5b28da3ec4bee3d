/*
 * Manages DepartmentAppraisalElement rows and their detail rows in a caller-supplied PMSContext,
 * staging changes that the caller saves. Besides plain add, edit and remove, it offers an upsert
 * that finds an element by its six grouping codes and either inserts it or overwrites the stored
 * one while replacing all of its details. Both Edit and the upsert keep the stored creation
 * fields.
 */
using DAL.PMS.ApplicationContext;
using DAL.PMS.Entities.Appraisal;
using DAL.PMS.IRepositories.Appraisal;
using Microsoft.EntityFrameworkCore;

namespace DAL.PMS.Repositories.Appraisal
{
    public class DepartmentAppraisalElementRepo : IDepartmentAppraisalElementRepo<DepartmentAppraisalElement>
    {
        private PMSContext _context;
        public DepartmentAppraisalElementRepo(PMSContext context)
        {
            _context = context;
        }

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

        public void Add(DepartmentAppraisalElement entity)
        {
            _context.DepartmentAppraisalElements.Add(entity);
        }

        public IQueryable<DepartmentAppraisalElement> GetAll()
        {
            return _context.DepartmentAppraisalElements.AsNoTracking().AsQueryable();
        }

        public DepartmentAppraisalElement GetById(int code)
        {
            return _context.DepartmentAppraisalElements.AsNoTracking().FirstOrDefault(x => x.DepartmentAppraisalElementCode == code);
        }

        public void Edit(DepartmentAppraisalElement entity)
        {
            var toBeUpdated = _context.DepartmentAppraisalElements.SingleOrDefault(c => c.DepartmentAppraisalElementCode == entity.DepartmentAppraisalElementCode);

            // To Preserve Creation Date and CreatedBy
            entity.CreationDate = toBeUpdated.CreationDate;
            entity.CreatedBy = toBeUpdated.CreatedBy;
            // The Hijri creation date is kept the same way, so all three creation fields survive
            // the edit.
            entity.CreationDateHijri = toBeUpdated.CreationDateHijri;

            _context.Entry(toBeUpdated).CurrentValues.SetValues(entity);
        }

        public void Remove(DepartmentAppraisalElement entity)
        {
            _context.DepartmentAppraisalElements.Remove(entity);
        }

        /// <summary>
        /// Upserts one element keyed by department, section, position, evaluation type, evaluation
        /// period and appraisal category. The chained Where calls combine as AND, and
        /// FirstOrDefault takes the first row if several match.
        /// </summary>
        public void AssignAppraisalElementsToDepartment(DepartmentAppraisalElement deptAppraisalElement)
        {
            var depElementDB = _context.DepartmentAppraisalElements
                .Where(p => p.DepartmentCode == deptAppraisalElement.DepartmentCode)
                .Where(p => p.SectionCode == deptAppraisalElement.SectionCode)
                .Where(p => p.PositionCode == deptAppraisalElement.PositionCode)
                .Where(p => p.EvaluationTypeCode == deptAppraisalElement.EvaluationTypeCode)
                .Where(p => p.EvaluationPeriodCode == deptAppraisalElement.EvaluationPeriodCode)
                .Where(p => p.AppraisalCategoryCode == deptAppraisalElement.AppraisalCategoryCode)
                .FirstOrDefault();

            // For a new row, the modification stamp is cleared, and Add stages the element
            // together with the details reachable from its collection.
            if (depElementDB == null)
            {
                // New Record
                deptAppraisalElement.ModifiedBy = null;
                deptAppraisalElement.ModificationDate = null;
                deptAppraisalElement.ModificationDateHijri = null;

                _context.DepartmentAppraisalElements.Add(deptAppraisalElement);
                
            }
            else
            {
                //Update Record                
                deptAppraisalElement.DepartmentAppraisalElementCode = depElementDB.DepartmentAppraisalElementCode;
                // To Preserve Creation Date and CreatedBy
                deptAppraisalElement.CreatedBy = depElementDB.CreatedBy;
                deptAppraisalElement.CreationDate = depElementDB.CreationDate;
                // The Hijri creation date is preserved too, so all stored creation data outlives
                // the update.
                deptAppraisalElement.CreationDateHijri = depElementDB.CreationDateHijri;

                //Remove Details 
                _context.DepartmentAppraisalElementDetails.RemoveRange(depElementDB.DepartmentAppraisalElementDetails);
                //Add New Details
                _context.DepartmentAppraisalElementDetails.AddRange(deptAppraisalElement.DepartmentAppraisalElementDetails);

                // The stored key was copied onto the incoming object first, so SetValues leaves
                // the tracked row's primary key unchanged, which EF Core would otherwise reject.
                _context.Entry(depElementDB).CurrentValues.SetValues(deptAppraisalElement);

            }
            
        }
        
    }
}
