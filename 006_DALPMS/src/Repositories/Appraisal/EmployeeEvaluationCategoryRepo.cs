/*
 * Stages writes for employee evaluation category rows on a PMSContext and reads them without
 * tracking. It also offers a filtered read of employee evaluations. Writes wait until the context
 * is saved, and Dispose releases that context.
 */
using DAL.PMS.ApplicationContext;
using DAL.PMS.Entities.Appraisal;
using DAL.PMS.IRepositories.Appraisal;
using Microsoft.EntityFrameworkCore;
using DALTATO.ExtensionMethods;

namespace DAL.PMS.Repositories.Appraisal
{
    public class EmployeeEvaluationCategoryRepo : IEmployeeEvaluationCategoryRepo<EmployeeEvaluationCategory>
    {
        private PMSContext _context;

        public EmployeeEvaluationCategoryRepo(PMSContext context)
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
        public void Add(EmployeeEvaluationCategory entity)
        {
            _context.EmployeeEvaluationCategories.Add(entity);
        }

        public IQueryable<EmployeeEvaluationCategory> GetAll()
        {
            // Deferred query: it runs only when the caller enumerates it, so the context must
            // still be undisposed then.
            return _context.EmployeeEvaluationCategories.AsNoTracking().AsQueryable();
        }

        public EmployeeEvaluationCategory GetById(int code)
        {
            return _context.EmployeeEvaluationCategories.AsNoTracking().FirstOrDefault(x => x.EmployeeEvaluationCategoryCode == code);
        }

        public void Edit(EmployeeEvaluationCategory entity)
        {
            // This tracked lookup lets SetValues mark changed columns. If the code is missing,
            // original is null and the Entry call throws.
            var original = _context.EmployeeEvaluationCategories.SingleOrDefault(c => c.EmployeeEvaluationCategoryCode == entity.EmployeeEvaluationCategoryCode);
            _context.Entry(original).CurrentValues.SetValues(entity);
        }

        public void Remove(EmployeeEvaluationCategory entity)
        {
            _context.EmployeeEvaluationCategories.Remove(entity);
        }

        /// <summary>
        /// Evaluation type and period always filter the rows. Department, section, division and
        /// employee codes are each passed to WhereIf together with a check that the value is
        /// non-empty. With department D1, an empty section and the default division, only the
        /// department check is true. A null empPositionList throws on Count.
        /// </summary>
        public List<EmployeeEvaluation> GetEmployeeEvaluationList(int evaluationTypeCode, int evaluationPeriodCode, string departmentCode, string SectionCode, List<int> empPositionList, string divisionCode = "")
        {
            var query = _context.EmployeeEvaluations.AsNoTracking()
                    .Where(p => p.EvaluationTypeCode == evaluationTypeCode
                                && p.EvaluationPeriodCode == evaluationPeriodCode)
                    .WhereIf(!string.IsNullOrEmpty(departmentCode), p => p.DepartmentCode == departmentCode)
                    .WhereIf(!string.IsNullOrEmpty(SectionCode), p => p.SectionCode == SectionCode)
                    .WhereIf(!string.IsNullOrEmpty(divisionCode), p => p.DivisionCode == divisionCode)
                    .WhereIf(empPositionList.Count > 0, p => empPositionList.Contains(p.EmployeeCode))
                .ToList();
            return query.ToList();
        }
    }
}
