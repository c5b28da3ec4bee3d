/*
 * Contract for competency settings, with queryable reads, lookup by id, edit and remove, and bulk
 * insertion through a list.
 */
using DAL.PMS.Entities.PerformanceSystem;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.PMS.IRepositories.PerformanceSystem
{
    /// <summary>
    /// Interface for Repository class of AppraisalCompetencySetting Pattern
    /// </summary>
    public interface ICompetencySettingRepo<AppraisalCompetencySetting> : IDisposable
    {
        IQueryable<AppraisalCompetencySetting> GetAllQueryable();
        void AddRange(List<AppraisalCompetencySetting> entities);
        void Edit(AppraisalCompetencySetting entity);
        IQueryable<AppraisalCompetencySetting> GetAllSearch();
        AppraisalCompetencySetting GetById(int id);
        void Remove(AppraisalCompetencySetting entity);
        /// <summary>
        /// Elements are int?, so the result can contain nulls that callers must handle.
        /// </summary>
        List<int?> GetEmployeesMangerCodeList(List<int> listEmployeeId, int userType);
    }
}
