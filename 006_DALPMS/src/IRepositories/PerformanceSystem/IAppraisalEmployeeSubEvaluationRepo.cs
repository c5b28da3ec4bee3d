/*
 * Contract for employee sub-evaluations with queryable access, single and batch add, and one
 * status byte applied to many codes at once.
 */
namespace DAL.PMS.IRepositories.PerformanceSystem;

public interface IAppraisalEmployeeSubEvaluationRepo<AppraisalEmployeeSubEvaluation> : IDisposable
{
    IQueryable<AppraisalEmployeeSubEvaluation> GetAllQueryable();
    void UpdateStatus(List<int> appEmpSubEvaluationCodeList, byte status);
    void AddRange(List<AppraisalEmployeeSubEvaluation> entities);
    void Add(AppraisalEmployeeSubEvaluation entity);
}
