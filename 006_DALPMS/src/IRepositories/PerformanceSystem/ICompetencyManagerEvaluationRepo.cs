/*
 * Contract for manager evaluations of competencies, together with their manager users, user
 * employees and hierarchy rows. Evaluations and manager users each have queryable reads, lookups
 * by integer code, and add and edit. Hierarchy rows are added and removed only as ranges.
 * RemoveRelatedData takes a CompetencyManagerEvaluation entity rather than the type parameter.
 */
using DAL.PMS.Entities.PerformanceSystem;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL.PMS.IRepositories.PerformanceSystem
{
    /// <summary>
    /// Interface for Repository class of AppraisalCompetencyManagerEvaluation Pattern
    /// </summary>
    public interface ICompetencyManagerEvaluationRepo<AppraisalCompetencyManagerEvaluation> : IDisposable
    {
        IQueryable<AppraisalCompetencyManagerEvaluation> GetAllQueryable();
        IQueryable<CompetencyManagerUser> GetAllCompetencyManagerUserQueryable();
        void Add(AppraisalCompetencyManagerEvaluation entitiy);
        void Edit(AppraisalCompetencyManagerEvaluation entity);
        AppraisalCompetencyManagerEvaluation GetById(int id);
        /// <summary>
        /// Returns a bool rather than the entity, unlike GetById.
        /// </summary>
        bool CheckSavedById(int id);
        CompetencyManagerUser GetCompetencyManagerUser(int competencyManagerUserCode);
        /// <summary>
        /// Returns a materialized list, not a query, for one manager user code.
        /// </summary>
        List<CompetencyManagerUserEmployee> GetCompetencyManagerUserEmployees(int competencyManagerUserCode);
        void RemoveRelatedData(CompetencyManagerEvaluation competencyManager);
        void RemoveRangeCompetencyManagerHierarchyData(List<CompetencyManagerHierarchy> competencyManagerHierarchies);
        void AddRangeCompetencyManagerHierarchies(List<CompetencyManagerHierarchy> entities);
        void RemoveCompetencyManagerUser(CompetencyManagerUser competencyManagerUser);
        void AddCompetencyManagerUser(CompetencyManagerUser entity);
       void EditCompetencyManagerUser(CompetencyManagerUser entity);

    }
}
