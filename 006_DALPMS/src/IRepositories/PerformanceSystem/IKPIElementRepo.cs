/*
 * Contract for KPI elements with deferred and enumerated reads, single add, edit and remove, and
 * lookup by integer code.
 */
using DAL.PMS.Entities.PerformanceSystem;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.PMS.IRepositories.PerformanceSystem
{
    /// <summary>
    /// Interface for Repository class of KPIElement Pattern
    /// </summary>
    public interface IKPIElementRepo<KPIElement> : IDisposable
    {
        IQueryable<KPIElement> GetAllQueryable();
        IEnumerable<KPIElement> GetAll();
        void Add(KPIElement entity);
        void Edit(KPIElement entity);
        IQueryable<KPIElement> GetAllSearch();
        /// <summary>
        /// Whatever its name, the argument is the integer id that GetById resolves.
        /// </summary>
        KPIElement GetById(int competencyElementCode);
        void Remove(KPIElement entity);
    }
}
