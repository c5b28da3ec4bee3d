/*
 * Defines the periods of an appraisal setting as a repository contract. It offers queryable reads,
 * single-item lookups by integer id, and add, edit and remove of one entity at a time. Two list
 * methods reach period detail entities and the period codes that match a sub-evaluation.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.PMS.IRepositories.PerformanceSystem
{
    /// <summary>
    /// Interface for Repository class of AppraisalSettingPeriod Pattern
    /// </summary>
    public interface IAppraisalSettingPeriodRepo<AppraisalSettingPeriod> : IDisposable
    {
        IQueryable<AppraisalSettingPeriod> GetAllQueryable();
        IQueryable<AppraisalSettingPeriod> GetAppraisalSettingPeriodGrid(int appraisalSettingCode);
        void Add(AppraisalSettingPeriod entity);
       void Edit(AppraisalSettingPeriod entity);
        AppraisalSettingPeriod GetById(int id);
        AppraisalSettingPeriod GetDetails(int id);
        void Remove(AppraisalSettingPeriod entity);
        /// <summary>
        /// Unlike the other members, this returns a concrete entity type, not the type parameter.
        /// </summary>
        List<Entities.PerformanceSystem.AppraisalSettingPeriodDetail> GetKPIPeriodDetailByPeriodCods(List<int> periodCods);
        List<int> GetPeriodCodesHaveValidSubEvaluation(int subEvaluationCod, int appraisalSettingCode);
    }
}
