/*
 * Contract for competency type setting detail rows: queryable reads, bulk add through a list, and
 * single edit, lookup and remove by integer id.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.PMS.IRepositories.PerformanceSystem
{
    /// <summary>
    /// Interface for Repository class of AppraisalCompetencyTypeSettingDetail Pattern
    /// </summary>
    public interface ICompetencyTypeSettingDetailRepo<AppraisalCompetencyTypeSettingDetail> : IDisposable
    {
        IQueryable<AppraisalCompetencyTypeSettingDetail> GetAllQueryable();
        void AddRange(List<AppraisalCompetencyTypeSettingDetail> entities);
        void Edit(AppraisalCompetencyTypeSettingDetail entity);
        AppraisalCompetencyTypeSettingDetail GetById(int id);
        void Remove(AppraisalCompetencyTypeSettingDetail entity);
        /// <summary>
        /// Maps a type setting detail code to its appraisal setting detail code, returned as a
        /// plain int.
        /// </summary>
        int GetAppraisalSettingDetailCode(int competencyTypeSettingDetailCode);
    }
}
