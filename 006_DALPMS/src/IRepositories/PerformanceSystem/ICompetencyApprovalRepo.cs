/*
 * Contract for competency approvals and their signatures. CompetencyApproval is a type parameter
 * here, while CompetencyApprovalSignature is the imported entity type.
 */
using DAL.PMS.Entities.PerformanceSystem;
using System;
using System.Linq;

namespace DAL.PMS.IRepositories.PerformanceSystem
{
    /// <summary>
    /// Interface for Repository class of CompetencyApproval Pattern
    /// </summary>
    public interface ICompetencyApprovalRepo<CompetencyApproval> : IDisposable
    {
        IQueryable<CompetencyApproval> GetAllQueryable();
        void Edit(CompetencyApproval entity);
        void Add(CompetencyApproval entity);
        void UpdateWithoutAudit(CompetencyApproval entity);
        IQueryable<CompetencyApprovalSignature> GetApprovalSignatureQueryable();
        void SaveCompetencyApprovalSignature(CompetencyApprovalSignature entity,bool isInverse);
        /// <summary>
        /// hirarchyCode and otherSectionCode default to empty strings, and the result is a nullable
        /// int, so callers must handle a missing manager code.
        /// </summary>
        int? GetEmployeeMangerCode(int employeeId, int userType, string hirarchyCode = "",string otherSectionCode="");
    }
}
