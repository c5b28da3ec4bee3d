/*
 * Write-only contract for goal objective detail history: one or many entries are added, with no
 * read methods.
 */
namespace DAL.PMS.IRepositories.PerformanceSystem;

public interface IAppGoalObjectiveDetailHistoryRepo<AppraisalGoalObjectiveDetailHistory> : IDisposable
{
    void Add(AppraisalGoalObjectiveDetailHistory entity);
    void AddRange(List<AppraisalGoalObjectiveDetailHistory> entities);
}
