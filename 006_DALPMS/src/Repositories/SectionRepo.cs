/*
 * Reads open sections from the PMS context for drop-down lists. It returns untracked Section
 * objects that carry only codes and display names. Both queries use the injected context, which
 * Dispose releases and clears, after which either query fails on the null field.
 */
using DAL.PMS.ApplicationContext;
using DAL.PMS.IRepositories;
using Microsoft.EntityFrameworkCore;
using SharedKernel.Global.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using SharedKernel.Global;

namespace DAL.PMS.Repositories
{
    public class SectionRepo : GenericReadRepository<Section>, ISectionRepo
    {
        private PMSContext _context;

        public SectionRepo(PMSContext context) : base(context)
        {
            _context = context;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The context is released only on the disposing path. Clearing the field makes a second
        /// Dispose call return early instead of disposing twice.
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
        /// Keeps open sections whose division has no mandatory location or one equal to
        /// locationCode; a null or empty departmentCode keeps all departments. Names get a code
        /// prefix, so code "S1" named "Sales" becomes "S1 - Sales".
        /// </summary>
        public List<Section> GetSections(byte locationCode, string? departmentCode = null)
        {
            return _context.Sections.AsNoTracking()
                .Where(p => p.Closed == false)
                .Where(p => p.Department.Division.MandatoryLocation == null
                                    || p.Department.Division.MandatoryLocation == locationCode)
                .Where(p => string.IsNullOrEmpty(departmentCode) || p.DepartmentCode == departmentCode)
                .Select(s => new Section()
                {
                    SectionCode = s.SectionCode,
                    Name = s.SectionCode + " - " + s.Name,
                    Arabic_Name = s.SectionCode + " - " + s.Arabic_Name,
                })
                .ToList();
        }

        /// <summary>
        /// A null userSections applies no section filter, while an empty list matches nothing.
        /// Names get the code prefix only when textKind is CodeAndName; other kinds keep plain
        /// names.
        /// </summary>
        public List<Section> GetUserSections(List<string> userSections, string departmentCode, DropDownTextKinds textKind)
        {
            var withCode = textKind == DropDownTextKinds.CodeAndName;
            return _context.Sections.AsNoTracking()
                .Where(p => p.Closed != true)
                .Where(p => userSections == null || userSections.Contains(p.SectionCode))
                .Where(p => string.IsNullOrEmpty(departmentCode) || p.DepartmentCode == departmentCode)
                .Select(s => new Section()
                {
                    SectionCode = s.SectionCode,
                    DepartmentCode = s.DepartmentCode,
                    Name = withCode ? s.SectionCode + " - " + s.Name : s.Name,
                    Arabic_Name = withCode ? s.SectionCode + " - " + s.Arabic_Name : s.Arabic_Name,
                })
                .ToList();
        }
    }
}
