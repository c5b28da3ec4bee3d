/*
 * Contract for appraisal goal objectives covering query, add, edit and remove, three lookups by
 * code, and targeted updates for audit, sent, approval and forward state.
 */
using DAL.PMS.Model;

namespace DAL.PMS.IRepositories.PerformanceSystem;

public interface IAppraisalGoalObjectiveRepo<AppraisalGoalObjective> : IDisposable
{
    IQueryable<AppraisalGoalObjective> GetAllQueryable();
    void Add(AppraisalGoalObjective entity);
    void Edit(AppraisalGoalObjective entity);
    /// <summary>
    /// Takes the code and new values directly, so a caller needs no loaded entity to record who
    /// modified it and when.
    /// </summary>
    void UpdateAppraisalGoalObjectiveAudit(int appraisalGoalObjectiveCode, int modifiedBy, DateTime modificationDate);
    AppraisalGoalObjective GetById(int appraisalGoalObjectiveCode);
    AppraisalGoalObjective GetDetails(int appraisalGoalObjectiveCode);
    void Remove(AppraisalGoalObjective entity);
    void UpdateAppraisalGoalObjectiveIsSent(int appraisalGoalObjectiveCode, int responsibleKPIUserId);
    public int GetAppraisalGoalObjectiveCodeByDetaileCode(int appraisalGoalObjectiveDetailCode);
    void UpdateAppraisalGoalObjectiveMangerUserApproved(int appraisalGoalObjectiveCode, byte mangerUserApproved,
        DateTime approvedDate );
    AppraisalGoalObjective GetByIdWithoutRelation(int appraisalGoalObjectiveCode);
    void UpdateForwardStatus(AppraisalGoalObjective entity);
    void UpdateAppraisalGoalObjectiveNotSent(int appraisalGoalObjectiveCode);
    /// <summary>
    /// Nullable return: the contract allows an objective with no forward user.
    /// </summary>
    int? GetForwardUserId(int appraisalGoalObjectiveCode);
}
