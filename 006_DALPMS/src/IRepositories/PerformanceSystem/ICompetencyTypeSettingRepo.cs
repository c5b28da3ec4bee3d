/*
 * Contract for competency type settings, with queryable reads, bulk add, and single edit, lookup
 * and remove.
 */
using DAL.PMS.Entities.PerformanceSystem;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.PMS.IRepositories.PerformanceSystem
{
    /// <summary>
    /// Interface for Repository class of AppraisalCompetencyTypeSetting Pattern
    /// </summary>
    public interface ICompetencyTypeSettingRepo<AppraisalCompetencyTypeSetting> : IDisposable
    {
        IQueryable<AppraisalCompetencyTypeSetting> GetAllQueryable();
        void AddRange(List<AppraisalCompetencyTypeSetting> entities);
        void Edit(AppraisalCompetencyTypeSetting entity);
        AppraisalCompetencyTypeSetting GetById(int id);
        void Remove(AppraisalCompetencyTypeSetting entity);
        /// <summary>
        /// Takes the imported CompetencyTypeSetting entity, not the AppraisalCompetencyTypeSetting
        /// type parameter that Remove uses.
        /// </summary>
        void RemoveRange(List<CompetencyTypeSetting> entities);
    }
}
