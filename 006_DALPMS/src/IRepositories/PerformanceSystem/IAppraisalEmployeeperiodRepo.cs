/*
 * Contract for employee appraisal periods: queryable access, single and batch add, KPI-scoped
 * removal keyed by setting, element and objective detail, and a sent update.
 */
namespace DAL.PMS.IRepositories.PerformanceSystem;

public interface IAppraisalEmployeeperiodRepo<AppraisalEmployeeperiod> : IDisposable
{
    IQueryable<AppraisalEmployeeperiod> GetAllQueryable();
    void AddRange(List<AppraisalEmployeeperiod> entities);
    void Add(AppraisalEmployeeperiod entity);
    void RemoveAddDataByAPPSettingCodeForKPI(int appraisalSettingCode, int kPIElementCode,
        int appraisalGoalObjectiveDetailCode);

    void UpdateSentToEmployees(int appraisalSettingCode, int sentBy);
}
