/*
 * Looks up security users and their linked employee codes in both directions, singly and in
 * batches, with untracked queries over the injected PMS context. Dispose releases and clears that
 * context, after which every lookup fails on the null field.
 */
using DAL.PMS.ApplicationContext;
using DAL.PMS.IRepositories;
using Microsoft.EntityFrameworkCore;
using Microsoft.Identity.Client;
using SharedKernel.Global.Entities;
using System;
using System.Linq;

namespace DAL.PMS.Repositories
{
    public class SecurityUserRepo : GenericReadRepository<SecurityUser>, ISecurityUserRepo
    {
        private PMSContext _context;

        public SecurityUserRepo(PMSContext context) : base(context)
        {
            _context = context;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Clearing the field after disposal turns repeated Dispose calls into no-ops.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
                return;

            if (_context is null)
                return;

            _context.Dispose();
            _context = null;
        }

        /// <summary>
        /// Yields 0 when no user is linked to the employee; if several are, which one comes back is
        /// not fixed, as the query has no ordering.
        /// </summary>
        public int GetSecurityUserCodeByEmployee(int employeeCode)
        {
            return _context.SecurityUser.AsNoTracking()
                .Where(p => p.EmployeeCode == employeeCode)
                .Select(p => p.SecurityUserCode)
                .FirstOrDefault();
        }

        /// <summary>
        /// Null means either no user with that code or a user with no linked employee; the result
        /// does not tell these apart.
        /// </summary>
        public int? GetEmployeeCodByUserCod(int secUserCode)
        {
            return _context.SecurityUser.AsNoTracking()
                .Where(p => p.SecurityUserCode == secUserCode)
                .Select(p => p.EmployeeCode)
                .FirstOrDefault();
        }

        /// <summary>
        /// Users without a linked employee never match, and an empty list yields no users.
        /// </summary>
        public List<SecurityUser> GetUsersByEmployees(List<int> employeeCodes)
        {
            return _context.SecurityUser.AsNoTracking().Where(p => p.EmployeeCode != null && employeeCodes.Contains(p.EmployeeCode.Value)).ToList();
        }

        public List<SecurityUser> GetSecurityUserByCods(List<int> SecUserCodes)
        {
            return _context.SecurityUser.AsNoTracking().Where(p => SecUserCodes.Contains(p.SecurityUserCode)).ToList();
        }

        /// <summary>
        /// Gives one entry per matched user, nulls included, in query order; unknown codes are
        /// simply absent, so positions need not line up with SecUserCodes.
        /// </summary>
        public List<int?> GetEmployeeCodsByUserCods(List<int> SecUserCodes)
        {
            return _context.SecurityUser.AsNoTracking().Where(p => SecUserCodes.Contains(p.SecurityUserCode)).Select(p => p.EmployeeCode).ToList();
        }
    }
}
