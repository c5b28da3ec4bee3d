/*
 * Contract for employee KPI rows: queryable access, a projection of saved KPIs into models, an
 * existence check, and narrow weight and reference updates.
 */
using DAL.PMS.Model;

namespace DAL.PMS.IRepositories.PerformanceSystem;

public interface IAppraisalEmployeeKPIRepo<AppraisalEmployeeKPI> : IDisposable
{
    IQueryable<AppraisalEmployeeKPI> GetAllQueryable();
    List<AppraisalEmployeeKPIModel> GetSavedAppraisalEmployeeKPIs(int appraisalSettingCode, int subEvaluationCode,
        int kpiElementCode, int objectiveDetailCode);
    /// <summary>
    /// Takes the same three keys as the period repository's KPI removal method.
    /// </summary>
    bool CheckExistSavedAnyData(int appraisalSettingCode, int kPIElementCode, int appraisalGoalObjectiveDetailCode);
    void UpdateKPIWeight(int appraisalEmployeeKPICode, float weight);
    void UpdateCheckReferenceResult(AppraisalEmployeeKPI entity);
    void AddRange(ICollection<AppraisalEmployeeKPI> entities);
}
