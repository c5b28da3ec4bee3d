/*
 * Queries employees by id, by a code list, and by position or position and section, where the
 * position lookups only return staff counted as active for the given country; disposing the
 * repository disposes its context.
 */
using System;
using System.Linq;
using DAL.PMS.ApplicationContext;
using DAL.PMS.IRepositories;
using Microsoft.EntityFrameworkCore;
using SharedKernel.Global.Entities;

namespace DAL.PMS.Repositories
{
    public class EmployeeRepo : GenericReadRepository<Employee>, IEmployeeRepo, IDisposable
    {
        private PMSContext _context;
        public EmployeeRepo(PMSContext context) : base(context)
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
            if (!disposing) return;
            // Clearing _context after disposal makes a repeated Dispose call return here.
            if (_context == null) return;

            _context.Dispose();
            _context = null;
        }
        
        /// <summary>
        /// Returns a new Employee carrying only the two name fields, or null when no employee has
        /// that code.
        /// </summary>
        public Employee GetEmployeeName(int employeeId)
        {
            return _context.Employees.AsNoTracking()
                    .Where(p => p.EmployeeCode == employeeId)
                    .Select(s => new Employee()
                    {
                        Name = s.Name,
                        Arabic_Name = s.Arabic_Name
                    })
                    .FirstOrDefault();
        }

        public List<Employee> GetEmployeesByPositions(List<string> positions, string country)
        {
            // The position filter is appended to the active-employee query, so both run as one
            // database query.
            return ActiveEmployees(country).Where(p => positions.Contains(p.PositionCode)).ToList();
        }

        public List<Employee> GetEmployeesByPositionsAndSections(List<string> positions, List<string> sectionCodes, string country)
        {
            // An employee must match both a listed position and a listed section.
            return ActiveEmployees(country).Where(p => positions.Contains(p.PositionCode) && sectionCodes.Contains(p.SectionCode)).ToList();
        }

        public List<Employee> GetListEmployeeByEmployeeCodes(List<int> listEmployeeCode)
        {
            return _context.Employees.AsNoTracking().Where(p => listEmployeeCode.Contains(p.EmployeeCode)).ToList();
        }

        // Egypt counts employees with Active = 1; elsewhere the HR status must be an active one.
        private IQueryable<Employee> ActiveEmployees(string country)
        {
            // This stays an unexecuted query that is embedded as a subquery; the int? cast lets
            // Contains compare it with HRStatusCode.
            var activeStatuses = _context.HRStatus.Where(h => h.HRActive == 1).Select(h => (int?)h.HRStatusCode);
            // With country "EG" only Active == 1 counts; any other value, including null, uses the
            // active HR status list.
            return _context.Employees.AsNoTracking()
                .Where(p => country == "EG" ? p.Active == 1 : activeStatuses.Contains(p.HRStatusCode));
        }
    }
}
