/*
 * Stages writes for employee evaluations on a PMSContext and reads them without tracking. It also
 * offers a lookup of category rows for a filtered set of evaluations. An edit keeps the stored
 * creation fields and copies everything else from the incoming entity. Writes wait until the
 * context is saved, and Dispose releases the context.
 */
using DAL.PMS.ApplicationContext;
using DAL.PMS.Entities.Appraisal;
using DAL.PMS.IRepositories.Appraisal;
using Microsoft.EntityFrameworkCore;
using DALTATO.ExtensionMethods;

namespace DAL.PMS.Repositories.Appraisal
{
    public class EmployeeEvaluationRepo : IEmployeeEvaluationRepo<EmployeeEvaluation>
    {
        private PMSContext _context;

        public EmployeeEvaluationRepo(PMSContext context)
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
        public void Add(EmployeeEvaluation entity)
        {
            _context.EmployeeEvaluations.Add(entity);
        }

        public IEnumerable<EmployeeEvaluation> GetAll()
        {
            // Runs the query at once and returns a list, instead of handing back a deferred query.
            return _context.EmployeeEvaluations.AsNoTracking().ToList();
        }

        public EmployeeEvaluation GetById(int code)
        {
            return _context.EmployeeEvaluations.AsNoTracking().FirstOrDefault(x => x.EmployeeEvaluationCode == code);
        }

        public void Edit(EmployeeEvaluation entity)
        {
            var original = _context.EmployeeEvaluations.SingleOrDefault(c => c.EmployeeEvaluationCode == entity.EmployeeEvaluationCode);
            // Creation fields are taken from the stored row so that SetValues keeps them. The
            // caller's entity is changed as well, and a missing code makes original null and
            // throws here.
            entity.CreationDate = original.CreationDate;
            entity.CreatedBy = original.CreatedBy;
            entity.CreationDateHijri = original.CreationDateHijri;
            _context.Entry(original).CurrentValues.SetValues(entity);
        }

        public void Remove(EmployeeEvaluation entity)
        {
            _context.EmployeeEvaluations.Remove(entity);
        }

        /// <summary>
        /// Runs two queries. The first gets the codes of evaluations matching type, period and
        /// department; department is always compared here. The second returns every category row
        /// whose EmployeeEvaluationCode is in that list.
        /// </summary>
        public List<EmployeeEvaluationCategory> GetEvaluationCategoryList(int evaluationTypeCode, int evaluationPeriodCode, string departmentCode, string SectionCode, List<int> empPositionList)
        {
            var employeeEvaluationCodes = _context.EmployeeEvaluations.AsNoTracking()
                    .Where(p => p.EvaluationTypeCode == evaluationTypeCode
                                && p.EvaluationPeriodCode == evaluationPeriodCode
                                && p.DepartmentCode == departmentCode)
                    .WhereIf(!string.IsNullOrEmpty(SectionCode), p => p.SectionCode == SectionCode)
                    .WhereIf(empPositionList.Count > 0, p => empPositionList.Contains(p.EmployeeCode))
                .Select(p => p.EmployeeEvaluationCode)
                .ToList();
            // The code list is sent with the query as a Contains condition, so if no evaluation
            // matched, no categories are returned.
            return _context.EmployeeEvaluationCategories.AsNoTracking().Where(x => employeeEvaluationCodes.Contains(x.EmployeeEvaluationCode)).ToList();
        }
    }
}
