/*
 * Contract for objectives with deferred and enumerated reads, single add, edit and remove, and
 * lookup by integer code.
 */
using DAL.PMS.Entities.PerformanceSystem;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.PMS.IRepositories.PerformanceSystem
{
    /// <summary>
    /// Interface for Repository class of Objective Pattern
    /// </summary>
    public interface IObjectiveRepo<Objective> : IDisposable
    {
        IQueryable<Objective> GetAllQueryable();
        IEnumerable<Objective> GetAll();
        void Add(Objective entity);
        void Edit(Objective entity);
        IQueryable<Objective> GetAllSearch();
        /// <summary>
        /// Whatever its name, the argument is the integer id that GetById resolves.
        /// </summary>
        Objective GetById(int competencyElementCode);
        void Remove(Objective entity);
    }
}
