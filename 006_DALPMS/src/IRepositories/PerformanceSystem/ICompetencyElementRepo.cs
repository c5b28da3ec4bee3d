/*
 * Contract for competency elements. It offers a deferred IQueryable view and an IEnumerable view
 * of all items, single add, edit and remove, and lookup by integer code.
 */
using DAL.PMS.Entities.PerformanceSystem;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.PMS.IRepositories.PerformanceSystem
{
    /// <summary>
    /// Interface for Repository class of CompetencyElement Pattern
    /// </summary>
    public interface ICompetencyElementRepo<CompetencyElement> : IDisposable
    {
        IQueryable<CompetencyElement> GetAllQueryable();
        IEnumerable<CompetencyElement> GetAll();
        void Add(CompetencyElement entity);
        void Edit(CompetencyElement entity);
        IQueryable<CompetencyElement> GetAllSearch();
        CompetencyElement GetById(int competencyElementCode);
        void Remove(CompetencyElement entity);
        /// <summary>
        /// The code is nullable, so a caller may pass null; the sections come back as a concrete
        /// entity type.
        /// </summary>
        List<CompetencyElementSection> GetCompetencyElementSections(int? competencyElementCode);
    }
}
