/*
 * Reads departments for drop-down lists, skipping closed ones and optionally narrowing them to
 * given department codes and one division; the repository disposes the context it was given.
 */
using System;
using DAL.PMS.ApplicationContext;
using DAL.PMS.IRepositories;
using Microsoft.EntityFrameworkCore;
using SharedKernel.Global;
using SharedKernel.Global.Entities;

namespace DAL.PMS.Repositories
{
    public class DepartmentRepo : GenericReadRepository<Department>, IDepartmentRepo, IDisposable
    {
        private PMSContext _context;
        public DepartmentRepo(PMSContext context) : base(context)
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
        /// A null userDepartments list or an empty divisionCode lifts that filter; with
        /// CodeAndName, code D01 and name Sales give the label "D01 - Sales".
        /// </summary>
        public List<Department> GetUserDepartments(List<string> userDepartments, string divisionCode, DropDownTextKinds textKind)
        {
            var withCode = textKind == DropDownTextKinds.CodeAndName;
            // Results are new untracked Department objects holding only codes and names, so
            // changing them saves nothing.
            return _context.Departments.AsNoTracking()
                .Where(p => p.Closed != true)
                .Where(p => userDepartments == null || userDepartments.Contains(p.DepartmentCode))
                .Where(p => string.IsNullOrEmpty(divisionCode) || p.DivisionCode == divisionCode)
                .Select(s => new Department()
                {
                    DepartmentCode = s.DepartmentCode,
                    DivisionCode = s.DivisionCode,
                    Name = withCode ? s.DepartmentCode + " - " + s.Name : s.Name,
                    Arabic_Name = withCode ? s.DepartmentCode + " - " + s.Arabic_Name : s.Arabic_Name,
                })
                .ToList();
        }
    }
}
