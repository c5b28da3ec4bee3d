/*
 * Contract for appraisal setting detail questions: queryable access, batch add, edit, lookup by
 * id, and removal of a loaded entity.
 */
namespace DAL.PMS.IRepositories.PerformanceSystem;

public interface IAppraisalSettingDetailQuestionRepo<AppraisalSettingDetailQuestion>:IDisposable
{
    IQueryable<AppraisalSettingDetailQuestion> GetAllQueryable();
    void AddRange(List<AppraisalSettingDetailQuestion> entities);
    void Edit(AppraisalSettingDetailQuestion entity);
    AppraisalSettingDetailQuestion GetById(int id);
    void Remove(AppraisalSettingDetailQuestion entity);
}
